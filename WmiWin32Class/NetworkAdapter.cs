/*
 * Reads the Win32_NetworkAdapter WMI class for a given computer and returns each of its properties
 * as a display string. getAllProperties hands the class name and the computer's host addresses to
 * the base class's getInfo. Each accessor then reads one named property with a typed getter and
 * formats it with wmi2String. Properties stored as numeric codes go through map2String together
 * with a code-to-text table picked by getMap. The constructor fills those tables and the
 * per-property help texts before anything reads them. ToList gathers every accessor into the
 * shared mapObjects table, and MontaMapObjects files each asynchronously delivered WMI object
 * under a generated line key.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
	public class NetworkAdapter : WMIBase
	{
		/// <summary>
		/// The query target here is the full WMI class name "Win32_NetworkAdapter", while the
		/// constructor stores "NetworkAdapter" in win32ClassName; the two strings are kept
		/// separately. The accessors below read from whatever getInfo loads, so this call has to
		/// come before them or before ToList.
		/// </summary>
		public override void getAllProperties(String sComputer)
		{
            getInfo("Win32_NetworkAdapter" , getHostAddresses(sComputer));
		}
		
		/// <summary>
		/// Looks up the help text for a property name in mapComments. The Hashtable indexer returns
		/// null for a key that was never added, and the ToString call on that null throws
		/// NullReferenceException. Keys are compared case-sensitively, so "caption" fails where
		/// "Caption" succeeds. Every key that ToList produces has an entry, so any key taken from
		/// ToList's result resolves.
		/// </summary>
		public override string getComment(string key)
		{
			return mapComments[key].ToString();
		}
		
		/// <summary>
		/// Picks the code-to-text table for a coded property by its exact name. It returns null for
		/// any other name, including plain-text properties such as "Caption". Each mapped accessor
		/// passes the same literal here that it passes to its getter, so the two must be kept in
		/// step if a property is renamed.
		/// </summary>
		private Hashtable getMap(String typeWmi)
		{
			switch (typeWmi)
			{
				case "AdapterTypeID": return mapAdapterTypeID;
				case "Availability": return mapAvailability;
				case "ConfigManagerErrorCode": return mapConfigManagerErrorCode;
				case "NetConnectionStatus": return mapNetConnectionStatus;
				case "PowerManagementCapabilities": return mapPowerManagementCapabilities;
				case "StatusInfo": return mapStatusInfo;
				default: return null;
			}
		}
		
		/// <summary>
		/// Fills the six lookup tables and mapComments with literal int keys. The Hashtable indexer
		/// setter replaces an existing entry instead of throwing, so calling this again after
		/// construction rewrites the same values harmlessly. The constructor calls it before any
		/// accessor can run.
		/// </summary>
		public void initializeMaps ()
		{
			// Adapter type codes run from 0 through 13 with no gaps, so code 9 maps to "Wireless"
			// and code 13 to "1394".
			mapAdapterTypeID[0] = "Ethernet 802.3";
			mapAdapterTypeID[1] = "Token Ring 802.5";
			mapAdapterTypeID[2] = "Fiber Distributed Data Interface (FDDI)";
			mapAdapterTypeID[3] = "Wide Area Network (WAN)";
			mapAdapterTypeID[4] = "LocalTalk";
			mapAdapterTypeID[5] = "Ethernet using DIX header format";
			mapAdapterTypeID[6] = "ARCNET";
			mapAdapterTypeID[7] = "ARCNET (878.2)";
			mapAdapterTypeID[8] = "ATM";
			mapAdapterTypeID[9] = "Wireless";
			mapAdapterTypeID[10] = "Infrared Wireless";
			mapAdapterTypeID[11] = "Bpc";
			mapAdapterTypeID[12] = "CoWan";
			mapAdapterTypeID[13] = "1394";
			// Availability codes start at 1 and end at 17; no entry is made for 0.
			mapAvailability[1] = "Other";
			mapAvailability[2] = "Unknown";
			mapAvailability[3] = "Running or Full Power";
			mapAvailability[4] = "Warning";
			mapAvailability[5] = "In Test";
			mapAvailability[6] = "Not Applicable";
			mapAvailability[7] = "Power Off";
			mapAvailability[8] = "Off Line";
			mapAvailability[9] = "Off Duty";
			mapAvailability[10] = "Degraded";
			mapAvailability[11] = "Not Installed";
			mapAvailability[12] = "Install Error";
			mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save state, but its exact status is unknown.";
			mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state, but still functioning, and may exhibit degraded performance.";
			mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
			mapAvailability[16] = "Power Cycle";
			mapAvailability[17] = "Power Save - WarningThe device is in a warning state, though also in a power save state.";
			// Configuration Manager codes cover 0 through 31 contiguously. 0 is the working state,
			// and codes 25 and 26 carry the same text.
			mapConfigManagerErrorCode[0] = "Device is working properly.";
			mapConfigManagerErrorCode[1] = "Device is not configured correctly.";
			mapConfigManagerErrorCode[2] = "Windows cannot load the driver for this device.";
			mapConfigManagerErrorCode[3] = "Driver for this device might be corrupted, or the  system may be  low on memory or other resources.";
			mapConfigManagerErrorCode[4] = "Device is not working properly. One of its drivers or the  registry might be corrupted.";
			mapConfigManagerErrorCode[5] = "Driver for the device requires a resource that Windows cannot manage.";
			mapConfigManagerErrorCode[6] = "Boot configuration for the device conflicts with other devices.";
			mapConfigManagerErrorCode[7] = "Cannot filter.";
			mapConfigManagerErrorCode[8] = "Driver loader for the device is missing.";
			mapConfigManagerErrorCode[9] = "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
			mapConfigManagerErrorCode[10] = "Device cannot start.";
			mapConfigManagerErrorCode[11] = "Device failed.";
			mapConfigManagerErrorCode[12] = "Device cannot find enough free resources to use.";
			mapConfigManagerErrorCode[13] = "Windows cannot verify the device's resources.";
			mapConfigManagerErrorCode[14] = "Device cannot work properly until the computer is restarted.";
			mapConfigManagerErrorCode[15] = "Device is not working properly due to a possible re-enumeration problem.";
			mapConfigManagerErrorCode[16] = "Windows cannot identify all of the resources that the device uses.";
			mapConfigManagerErrorCode[17] = "Device is requesting  an unknown resource type.";
			mapConfigManagerErrorCode[18] = "Device drivers must be reinstalled.";
			mapConfigManagerErrorCode[19] = "Failure using the VxD loader.";
			mapConfigManagerErrorCode[20] = "Registry might be corrupted.";
			mapConfigManagerErrorCode[21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
			mapConfigManagerErrorCode[22] = "Device is disabled.";
			mapConfigManagerErrorCode[23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
			mapConfigManagerErrorCode[24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
			mapConfigManagerErrorCode[25] = "Windows is still setting up the device.";
			mapConfigManagerErrorCode[26] = "Windows is still setting up the device.";
			mapConfigManagerErrorCode[27] = "Device does not have valid log configuration.";
			mapConfigManagerErrorCode[28] = "Device drivers   are not installed.";
			mapConfigManagerErrorCode[29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
			mapConfigManagerErrorCode[30] = "Device is using an IRQ resource that another device is using.";
			mapConfigManagerErrorCode[31] = "Device is not working properly.  Windows cannot load the  required device drivers.";
			// Connection status codes 0 through 12. For example, a status of 2 pairs with
			// "Connected" and 7 with "Media disconnected".
			mapNetConnectionStatus[0] = "Disconnected";
			mapNetConnectionStatus[1] = "Connecting";
			mapNetConnectionStatus[2] = "Connected";
			mapNetConnectionStatus[3] = "Disconnecting";
			mapNetConnectionStatus[4] = "Hardware not present";
			mapNetConnectionStatus[5] = "Hardware disabled";
			mapNetConnectionStatus[6] = "Hardware malfunction";
			mapNetConnectionStatus[7] = "Media disconnected";
			mapNetConnectionStatus[8] = "Authenticating";
			mapNetConnectionStatus[9] = "Authentication succeeded";
			mapNetConnectionStatus[10] = "Authentication failed";
			mapNetConnectionStatus[11] = "Invalid address";
			mapNetConnectionStatus[12] = "Credentials required";
			// Power management capability codes 0 through 7. These are looked up for an array
			// property, so one adapter can report several of them at once.
			mapPowerManagementCapabilities[0] = "Unknown";
			mapPowerManagementCapabilities[1] = "Not Supported";
			mapPowerManagementCapabilities[2] = "Disabled";
			mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
			mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
			mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
			mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
			mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";
			// Status info codes 1 through 5, with no entry for 0. Per the StatusInfo help text
			// below, 5 ("Not Applicable") is the value to use when the property does not apply.
			mapStatusInfo[1] = "Other";
			mapStatusInfo[2] = "Unknown";
			mapStatusInfo[3] = "Enabled";
			mapStatusInfo[4] = "Disabled";
			mapStatusInfo[5] = "Not Applicable";
			// Help texts keyed by property name, readable through getComment. Its 39 keys match,
			// name for name and in the same order, the keys ToList writes into mapObjects. A
			// property added to ToList needs a matching entry here, or getComment throws for that
			// key.
			mapComments["AdapterType"] = "Network medium in use.  The network adapters are as follows: \"Ethernet 802.3\" \"Token Ring 802.5\" \"Fiber Distributed Data Interface (FDDI)\" \"Wide Area Network (WAN)\" \"LocalTalk\" \"Ethernet using DIX header format\" \"ARCNET\" \"ARCNET (878.2)\" \"ATM\" \"Wireless\" \"Infrared Wireless\" \"Bpc\" \"CoWan\" \"1394\"";
			mapComments["AdapterTypeID"] = "Network medium in use. Returns the same information as the AdapterType property, except that the information is in the form of an integer.";
			mapComments["AutoSense"] = "If True , the network adapter can automatically determine the speed of the attached or network media. This property is inherited from CIM_NetworkAdapter This property has not been implemented yet. It returns a NULL value by default.";
			mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
			mapComments["Caption"] = "Short description of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
			mapComments["ConfigManagerErrorCode"] = "Windows Configuration Manager error code.";
			mapComments["ConfigManagerUserConfig"] = "If True , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
			mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified. This property is inherited from CIM_LogicalDevice";
			mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
			mapComments["DeviceID"] = "Unique identifier of the network adapter from other devices on the system. This property is inherited from CIM_LogicalDevice";
			mapComments["ErrorCleared"] = "If True , the error reported in LastErrorCode is now cleared. This property is inherited from CIM_LogicalDevice";
			mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information about any corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
			mapComments["GUID"] = "Globally unique identifier for the connection. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
			mapComments["Index"] = "Index number of the network adapter, stored in the system registry. Example: 0";
			mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement This property has not been implemented yet. It returns a NULL value by default.";
			mapComments["Installed"] = ", the network adapter is installed in the system.";
			mapComments["InterfaceIndex"] = "Index value that uniquely identifies the local network interface. The value in this property is the same as the value in the InterfaceIndex property in the instance of Win32_IP4RouteTable that represents the  network interface in the route table. Windows\u00A0XP: This property is not available.";
			mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
			mapComments["MACAddress"] = "Media access control address for this network adapter. A MAC address is a unique 48-bit number assigned to the network adapter by the manufacturer. It uniquely identifies this network adapter and is used for mapping TCP/IP network communications.";
			mapComments["Manufacturer"] = "Name of the network adapter's manufacturer. Example: \"3COM\"";
			mapComments["MaxNumberControlled"] = "Maximum number of directly addressable ports supported by this network adapter. A value of 0 (zero) should be used if the number is unknown.";
			mapComments["MaxSpeed"] = "Maximum speed, in bits per second, for the network adapter. This property is inherited from CIM_NetworkAdapter This property has not been implemented yet. It returns a NULL value by default. For more information about using uint64 values in scripts, see Scripting in WMI";
			mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
			mapComments["NetConnectionID"] = "Name of the network connection as it appears in the Network Connections Control Panel program. Windows Server\u00A02003 and Windows\u00A0XP: This property is read-only.";
			mapComments["NetConnectionStatus"] = "State of the network adapter connection to the network. Windows\u00A0XP with SP3 and later: This property returns a value of 2 for a client that is connected to an authenticated port. Windows\u00A0XP with SP2 and earlier: This property returns a value of 9 for a client that is connected to an authenticated port.";
			mapComments["NetEnabled"] = "Indicates whether the adapter is enabled or not. If True , the adapter is enabled. You can enable or disable the NIC by using the Enable and Disable methods. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
			mapComments["NetworkAddresses"] = "Array of network addresses for an adapter. This property is inherited from CIM_NetworkAdapter This property has not been implemented yet. It returns a NULL value by default.";
			mapComments["PermanentAddress"] = "Network address hard-coded into an adapter. This hard-coded address may be changed by firmware upgrade or software configuration. If so, this field should be updated when the change is made. The property should be left blank if no hard-coded address exists for the network adapter. This property is inherited from CIM_NetworkAdapter This property has not been implemented yet. It returns a NULL value by default.";
			mapComments["PhysicalAdapter"] = "Indicates whether the adapter is a physical or a logical adapter. If True , the adapter is physical. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
			mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
			mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
			mapComments["PowerManagementSupported"] = "If True , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
			mapComments["ProductName"] = "Product name of the network adapter. Example: \"Fast EtherLink XL\"";
			mapComments["ServiceName"] = "Service name of the network adapter. This name is usually shorter than the full product name. Example: \"Elnkii\"";
			mapComments["Speed"] = "Estimate of the current bandwidth in bits per second. For endpoints which vary in bandwidth or for those where no accurate estimation can be made, this property should contain the nominal bandwidth. This property is inherited from CIM_NetworkAdapter Windows Server\u00A02003 and Windows\u00A0XP: This property has not been implemented yet. It returns a NULL value by default. For more information about using uint64 values in scripts, see Scripting in WMI";
			mapComments["Status"] = "Current status of the object.  This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
			mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
			mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
			mapComments["SystemName"] = "Name of the scoping system. This property is inherited from CIM_LogicalDevice";
			
		}
		
		/// <summary>
		/// Instance tables filled by initializeMaps. Field initializers run before the constructor
		/// body, so these already exist when the constructor calls initializeMaps. Each
		/// NetworkAdapter object gets its own copies.
		/// </summary>
		Hashtable mapAdapterTypeID = new Hashtable();
		Hashtable mapAvailability = new Hashtable();
		Hashtable mapConfigManagerErrorCode = new Hashtable();
		Hashtable mapNetConnectionStatus = new Hashtable();
		Hashtable mapPowerManagementCapabilities = new Hashtable();
		Hashtable mapStatusInfo = new Hashtable();
		/// <summary>
		/// Help text per property name, read only through getComment.
		/// </summary>
		Hashtable mapComments = new Hashtable();
		
		/// <summary>
		/// Runs initializeMaps first so the lookup tables are populated before win32ClassName is
		/// set and before any accessor can be called on the new instance.
		/// </summary>
		public NetworkAdapter() : 
			base()
		{
			initializeMaps();
			this.win32ClassName = "NetworkAdapter";
		}
		
		/// <summary>
		/// Plain-text property: read as a string and passed straight to wmi2String without a lookup
		/// table.
		/// </summary>
		public String AdapterType()
		{
			return wmi2String(getAsString("AdapterType"));
		}
		
		/// <summary>
		/// The numeric counterpart of AdapterType. The 16-bit value goes to map2String together
		/// with mapAdapterTypeID, whose entry for 9 is "Wireless".
		/// </summary>
		public String AdapterTypeID()
		{
			return map2String(getAsUint16("AdapterTypeID"), getMap("AdapterTypeID"));
		}
		
		/// <summary>
		/// Boolean property read with the boolean getter; wmi2String's boolean overload produces
		/// the returned text.
		/// </summary>
		public String AutoSense()
		{
			return wmi2String(getAsBoolean("AutoSense"));
		}
		
		/// <summary>
		/// Coded property: the 16-bit availability value is paired with mapAvailability, where for
		/// example 3 is "Running or Full Power".
		/// </summary>
		public String Availability()
		{
			return map2String(getAsUint16("Availability"), getMap("Availability"));
		}
		
		public String Caption()
		{
			return wmi2String(getAsString("Caption"));
		}
		
		public String ConfigManagerErrorCode()
		{
			// Unlike the other coded properties, this one is read with the 32-bit unsigned getter
			// before it is paired with mapConfigManagerErrorCode.
			return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
		}
		
		public String ConfigManagerUserConfig()
		{
			return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
		}
		
		public String CreationClassName()
		{
			return wmi2String(getAsString("CreationClassName"));
		}
		
		public String Description()
		{
			return wmi2String(getAsString("Description"));
		}
		
		public String DeviceID()
		{
			return wmi2String(getAsString("DeviceID"));
		}
		
		public String ErrorCleared()
		{
			return wmi2String(getAsBoolean("ErrorCleared"));
		}
		
		public String ErrorDescription()
		{
			return wmi2String(getAsString("ErrorDescription"));
		}
		
		public String GUID()
		{
			return wmi2String(getAsString("GUID"));
		}
		
		/// <summary>
		/// Numeric property with no lookup table; the raw 32-bit value is turned into text by
		/// wmi2String.
		/// </summary>
		public String Index()
		{
			return wmi2String(getAsUint32("Index"));
		}
		
		public String InstallDate()
		{
			// Read with the date-time getter, so the conversion from the WMI value goes through
			// wmi2String's date-time overload rather than the string one.
			return wmi2String(getAsDatetime("InstallDate"));
		}
		
		public String Installed()
		{
			return wmi2String(getAsBoolean("Installed"));
		}
		
		/// <summary>
		/// Another raw 32-bit value without a lookup table, handled the same way as Index.
		/// </summary>
		public String InterfaceIndex()
		{
			return wmi2String(getAsUint32("InterfaceIndex"));
		}
		
		public String LastErrorCode()
		{
			return wmi2String(getAsUint32("LastErrorCode"));
		}
		
		public String MACAddress()
		{
			return wmi2String(getAsString("MACAddress"));
		}
		
		public String Manufacturer()
		{
			return wmi2String(getAsString("Manufacturer"));
		}
		
		public String MaxNumberControlled()
		{
			return wmi2String(getAsUint32("MaxNumberControlled"));
		}
		
		/// <summary>
		/// Read as a 64-bit unsigned value, the widest getter used in this class, then formatted by
		/// wmi2String.
		/// </summary>
		public String MaxSpeed()
		{
			return wmi2String(getAsUint64("MaxSpeed"));
		}
		
		public String Name()
		{
			return wmi2String(getAsString("Name"));
		}
		
		public String NetConnectionID()
		{
			return wmi2String(getAsString("NetConnectionID"));
		}
		
		/// <summary>
		/// The 16-bit connection status is paired with mapNetConnectionStatus, where for example 7
		/// is "Media disconnected".
		/// </summary>
		public String NetConnectionStatus()
		{
			return map2String(getAsUint16("NetConnectionStatus"), getMap("NetConnectionStatus"));
		}
		
		public String NetEnabled()
		{
			return wmi2String(getAsBoolean("NetEnabled"));
		}
		
		/// <summary>
		/// Array property: the string-array getter's result goes to the wmi2String overload that
		/// accepts an array, so several addresses come back as one string.
		/// </summary>
		public String NetworkAddresses()
		{
			return wmi2String(getAsArrayString("NetworkAddresses"));
		}
		
		public String PermanentAddress()
		{
			return wmi2String(getAsString("PermanentAddress"));
		}
		
		public String PhysicalAdapter()
		{
			return wmi2String(getAsBoolean("PhysicalAdapter"));
		}
		
		public String PNPDeviceID()
		{
			return wmi2String(getAsString("PNPDeviceID"));
		}
		
		public String PowerManagementCapabilities()
		{
			// The only coded array property. The whole array of 16-bit codes is handed to the
			// array overload of map2String along with mapPowerManagementCapabilities, so one call
			// covers every code the adapter reports.
			return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
		}
		
		public String PowerManagementSupported()
		{
			return wmi2String(getAsBoolean("PowerManagementSupported"));
		}
		
		public String ProductName()
		{
			return wmi2String(getAsString("ProductName"));
		}
		
		public String ServiceName()
		{
			return wmi2String(getAsString("ServiceName"));
		}
		
		public String Speed()
		{
			// Read with the 64-bit getter like MaxSpeed and formatted without a lookup table.
			return wmi2String(getAsUint64("Speed"));
		}
		
		public String Status()
		{
			// Kept as text because the WMI value is already a word such as "OK" or "Error", unlike
			// StatusInfo, which is a numeric code.
			return wmi2String(getAsString("Status"));
		}
		
		public String StatusInfo()
		{
			// The 16-bit status code is paired with mapStatusInfo, where for example 3 is
			// "Enabled" and 5 is "Not Applicable".
			return map2String(getAsUint16("StatusInfo"), getMap("StatusInfo"));
		}
		
		public String SystemCreationClassName()
		{
			return wmi2String(getAsString("SystemCreationClassName"));
		}
		
		public String SystemName()
		{
			return wmi2String(getAsString("SystemName"));
		}
		
        /// <summary>
        /// Clears mapObjects first, so a key from an earlier call cannot survive into this result.
        /// It then calls all 39 accessors in a fixed order and stores each result under the
        /// property's name. The returned table is the same mapObjects instance each time, so a
        /// caller holding an earlier result sees it emptied and refilled by the next call.
        /// </summary>
        public override Hashtable ToList()
        {

            mapObjects.Clear();
            addToHashtable("AdapterType", AdapterType());
            addToHashtable("AdapterTypeID", AdapterTypeID());
            addToHashtable("AutoSense", AutoSense());
            addToHashtable("Availability", Availability());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("GUID", GUID());
            addToHashtable("Index", Index());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("Installed", Installed());
            addToHashtable("InterfaceIndex", InterfaceIndex());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("MACAddress", MACAddress());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("MaxNumberControlled", MaxNumberControlled());
            addToHashtable("MaxSpeed", MaxSpeed());
            addToHashtable("Name", Name());
            addToHashtable("NetConnectionID", NetConnectionID());
            addToHashtable("NetConnectionStatus", NetConnectionStatus());
            addToHashtable("NetEnabled", NetEnabled());
            addToHashtable("NetworkAddresses", NetworkAddresses());
            addToHashtable("PermanentAddress", PermanentAddress());
            addToHashtable("PhysicalAdapter", PhysicalAdapter());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("ProductName", ProductName());
            addToHashtable("ServiceName", ServiceName());
            addToHashtable("Speed", Speed());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            return mapObjects;
       }
        /// <summary>
        /// Signature matches the System.Management ObjectReady event, which is raised once per WMI
        /// object returned by an asynchronous query. Each object is stored under a key built from
        /// the running count field.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Post-increment uses the current count and then advances it. For example, with count
            // at 0 the first object is keyed "L0" and count becomes 1, so the next object gets
            // "L1". This method never resets count.
            string key = string.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject);
        }
	}
}
