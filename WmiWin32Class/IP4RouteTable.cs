/*
 * Presents IPv4 route table entries read through WMI as text, handing the WMI class name
 * Win32_IP4RouteTable to getInfo. The constructor fills a protocol code table and a description
 * table. Protocol is the only coded property and goes through getMap and map2String; the others
 * are converted directly with wmi2String. ToList gathers all seventeen properties under their
 * names, and MontaMapObjects stores each object passed to it under a generated key.
 */
using System;
using System.Management;

using System.Collections;


namespace WmiWin32Class
{
	public class IP4RouteTable : WMIBase //Base class
	{
        /// <summary>
        /// Passes the literal class name and getHostAddresses(sComputer) to getInfo; the accessors
        /// below read property names of that WMI class.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_IP4RouteTable", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Case-sensitive lookup in mapComments. Every one of the 17 names ToList uses has an
        /// entry; any other name makes ToString run on null and throw NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Returns mapProtocol only for the exact name Protocol. Any other name, null included,
        /// gets null.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "Protocol":
                    return mapProtocol;
            }
            return null;
        }

        /// <summary>
        /// Fills both tables by assignment, so a second call rewrites existing keys instead of
        /// adding duplicates.
        /// </summary>
        public void initializeMaps()
        {
            // Protocol codes 1 to 14 have entries, keyed by boxed int; 0 and anything above 14
            // have none.
            mapProtocol[1] = "Other";
            mapProtocol[2] = "Local";
            mapProtocol[3] = "Netmgmt";
            mapProtocol[4] = "icmp";
            mapProtocol[5] = "egp";
            mapProtocol[6] = "ggp";
            mapProtocol[7] = "hello";
            mapProtocol[8] = "rip";
            mapProtocol[9] = "is-is";
            mapProtocol[10] = "es-is";
            mapProtocol[11] = "CiscoIgrp";
            mapProtocol[12] = "bbnSpfIgp";
            mapProtocol[13] = "ospf";
            mapProtocol[14] = "bgp";

            // Descriptions keyed by the same names ToList uses, which is what getComment relies
            // on.
            mapComments["Age"] = "Number of seconds since this route was last updated or otherwise determined to be correct. Whether the routing information is outdated can only be determined by knowing the routing protocol by which the route was learned.";
            mapComments["Caption"] = "Short description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["Destination"] = "Destination IP address for this route.";
            mapComments["Information"] = "Reference to Management Information Base (MIB) definitions specific to the particular routing protocol that handles this route, as determined by the value specified in the route ipRouteProto value. If this information is not present, its value should be set to the OBJECT IDENTIFIER {0 0}, which is a syntactically valid object identifier, and any conforming implementation of ASN.1 and BER must be able to generate and recognize this value.";
            mapComments["InstallDate"] = "Object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["InterfaceIndex"] = "IP address of the next hop of this route. The value in this property is the same as the value in the InterfaceIndex property in the instances of Win32_NetworkAdapter and Win32_NetworkAdapterConfiguration that represent the  network interface of the next hop of the route. In the case of a route bound to an interface that is realized using a broadcast medium, the value of this field is the agent IP address on that interface.";
            mapComments["Mask"] = "Mask used in this entry. Masks should be joined with a logical AND to the destination address before being compared to the value in the ipRouteDest field.";
            mapComments["Metric1"] = "Primary routing metric for this route. The routing protocol specified in the ipRouteProto value for the route determines the interpretation of this property. Set the value of this property to -1 if it is not used.";
            mapComments["Metric2"] = "Alternate routing metric for this route. The routing protocol specified in the ipRouteProto value for the route determines the interpretation of this property. Set the value of this property to -1 if it is not used.";
            mapComments["Metric3"] = "Alternate routing metric for this route. The routing protocol specified in the ipRouteProto value for the route determines the interpretation of this property. Set the value of this property to -1 if it is not used.";
            mapComments["Metric4"] = "Alternate routing metric for this route. The routing protocol specified in the ipRouteProto value for the route determines the interpretation of this property. Set the value of this property to -1 if it is not used.";
            mapComments["Metric5"] = "Alternate routing metric for this route. The routing protocol specified in the ipRouteProto value for the route determines the interpretation of this property. Set the value of this property to -1 if it is not used.";
            mapComments["Name"] = "Label by which the object is known. When subclassed, this property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["NextHop"] = "IP address of the next hop of this route. For a route that is bound to an interface realized via a broadcast medium, the value of this field is the agent IP address on that interface.";
            mapComments["Protocol"] = "Routing mechanism through which this route was learned. Inclusion of values for gateway routing protocols does not imply that hosts must support those protocols.";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from the CIM_ManagedSystemElement class. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
        }

        /// <summary>
        /// Both tables are created by initializers before the constructor body runs initializeMaps.
        /// </summary>
        private Hashtable mapProtocol = new Hashtable();
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Fills the tables before setting win32ClassName. The name set here omits the Win32_
        /// prefix used in getAllProperties.
        /// </summary>
        public IP4RouteTable()
            : base() //Base class
		{
			initializeMaps() ;
			win32ClassName = "IP4RouteTable" ;
		}

		/// <summary>
		/// Age is read as a signed 32-bit count of seconds and printed as a number, with no
		/// conversion to larger units.
		/// </summary>
		public string Age()
		{
			return wmi2String(getAsSint32("Age"));
			
		}
		
		public string Caption()
		{
			return wmi2String(getAsString("Caption"));
			
		}
		
		public string Description()
		{
			return wmi2String(getAsString("Description"));
			
		}
		
		/// <summary>
		/// Destination, Mask and NextHop are read as strings, so addresses are printed as WMI
		/// reports them, with no parsing or masking here.
		/// </summary>
		public string Destination()
		{
			return wmi2String(getAsString("Destination"));
			
		}
		
		public string Information()
		{
			return wmi2String(getAsString("Information"));
			
		}
		
		public string InstallDate()
		{
			return wmi2String(getAsDatetime("InstallDate"));
			
		}
		
		/// <summary>
		/// InterfaceIndex and the five metrics are signed 32-bit reads, so the -1 the descriptions
		/// give for an unused metric can come through as a negative number.
		/// </summary>
		public string InterfaceIndex()
		{
			return wmi2String(getAsSint32("InterfaceIndex"));
			
		}
		
		public string Mask()
		{
			return wmi2String(getAsString("Mask"));
			
		}
		
		public string Metric1()
		{
			return wmi2String(getAsSint32("Metric1"));
			
		}

		public string Metric2()
		{
			return wmi2String(getAsSint32("Metric2"));
			
		}
		
		public string Metric3()
		{
			return wmi2String(getAsSint32("Metric3"));
			
		}
		
		public string Metric4()
		{
			return wmi2String(getAsSint32("Metric4"));
			
		}
		
		public string Metric5()
		{
			return wmi2String(getAsSint32("Metric5"));
			
		}
		
		public string Name()
		{
			return wmi2String(getAsString("Name"));
			
		}
		
		public string NextHop()
		{
			return wmi2String(getAsString("NextHop"));
			
		}
		
		/// <summary>
		/// The only coded read: an unsigned 32-bit value looked up in mapProtocol, so 8 corresponds
		/// to rip and 13 to ospf.
		/// </summary>
		public string Protocol()
		{
	        return map2String( getAsUint32("Protocol"),
							   getMap("Protocol") );
			
		}
		
		public string Status()
		{
			return wmi2String(getAsString("Status"));
			
		}

        /// <summary>
        /// Empties mapObjects, then calls all 17 accessors in alphabetical order under the names
        /// mapComments uses. The returned table is the field itself, so a later call clears and
        /// refills what an earlier caller holds.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();

            addToHashtable("Age", Age());
            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("Destination", Destination());
            addToHashtable("Information", Information());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("InterfaceIndex", InterfaceIndex());
            addToHashtable("Mask", Mask());
            addToHashtable("Metric1", Metric1());
            addToHashtable("Metric2", Metric2());
            addToHashtable("Metric3", Metric3());
            addToHashtable("Metric4", Metric4());
            addToHashtable("Metric5", Metric5());
            addToHashtable("Name", Name());
            addToHashtable("NextHop", NextHop());
            addToHashtable("Protocol", Protocol());
            addToHashtable("Status", Status());

            return mapObjects;
        }
        /// <summary>
        /// The parameters match the ObjectReady event of System.Management, so if attached there it
        /// runs once per returned object. The key is L followed by count before the post-increment:
        /// count 5 gives L5 and leaves count at 6.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Como a classe derivada vai entrar na coleção appDominio
            // e não vai ter o campo Key, esse codigo é necessário, para todas
            // as classes derivadas  
            string key = string.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject); // Classe Base
        }

	}
}
