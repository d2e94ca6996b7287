/*
 * Wraps the Win32_ComputerSystem WMI class for one host. getAllProperties resolves the computer's
 * addresses and passes them, with the class name, to the inherited getInfo. Each public accessor
 * reads one property through a typed base getter and turns it into text. Seven coded properties go
 * through map2String with a per-property table that getMap picks by name; the rest go through
 * wmi2String. The constructor fills those tables and the help texts in mapComments. ToList gathers
 * every accessor's text into the inherited mapObjects, and MontaMapObjects files each object
 * raised by an ObjectReady event under a numbered line key.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management;

namespace WmiWin32Class
{
    public class ComputerSystem : WMIBase
    {

        #region conversão dados
        /// <summary>
        /// The literal "Win32_ComputerSystem" is the WMI class queried here. win32ClassName, set in
        /// the constructor, holds "ComputerSystem" and is not read by this method. sComputer is
        /// resolved through the inherited getHostAddresses before getInfo runs.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_ComputerSystem", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The key must be one stored in initializeMaps. For any other key the Hashtable indexer
        /// yields null and the ToString call throws NullReferenceException. Every key that ToList
        /// adds has an entry, so its keys are always accepted.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();

        }


        /// <summary>
        /// The switch is case-sensitive. "domainrole" returns null, and so does a property without
        /// a code table, such as "Caption". Only the seven coded accessors call this, each with its
        /// own exact name.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "AdminPasswordStatus":
                    // ChassisBootupState is keyed from 1. AdminPasswordStatus, BootOptionOnLimit,
                    // BootOptionOnWatchDog, DomainRole, FrontPanelResetStatus and
                    // KeyboardPasswordStatus are keyed from 0, so the ranges are not
                    // interchangeable between tables.
                    return mapAdminPasswordStatus;
                case "BootOptionOnLimit":
                    return mapBootOptionOnLimit;
                case "BootOptionOnWatchDog":
                    return mapBootOptionOnWatchDog;
                case "ChassisBootupState":
                    return mapChassisBootupState;
                case "DomainRole":
                    return mapDomainRole;
                case "FrontPanelResetStatus":
                    return mapFrontPanelResetStatus;
                case "KeyboardPasswordStatus":
                    return mapKeyboardPasswordStatus;
                default:
                    return null;
            }
        }
        //AdminPasswordStatus
        private Hashtable mapAdminPasswordStatus = new Hashtable();

        //BootOptionOnLimit
         private Hashtable mapBootOptionOnLimit = new Hashtable();

        //BootOptionOnWatchDog
         private Hashtable mapBootOptionOnWatchDog = new Hashtable();

        //ChassisBootupState
         private Hashtable mapChassisBootupState = new Hashtable();

        //DomainRole
         private Hashtable mapDomainRole = new Hashtable();

        //FrontPanelResetStatus
         private Hashtable mapFrontPanelResetStatus = new Hashtable();

        //KeyboardPasswordStatus
         private Hashtable mapKeyboardPasswordStatus = new Hashtable();

         /// <summary>
         /// Help text per WMI property name, read by getComment. Its keys are strings, while the
         /// code tables are keyed by the int codes stored in initializeMaps.
         /// </summary>
         private Hashtable mapComments = new Hashtable();


//Initialize Maps
public void initializeMaps()
{
	// The constructor runs this after the field initializers have created every Hashtable, so none
	// of these stores hits a null table. A second call stores each key again with the same value,
	// so the tables do not grow.
	mapAdminPasswordStatus[0] = "Disabled";
	mapAdminPasswordStatus[1] = "Enabled";
	mapAdminPasswordStatus[2] = "Not Implemented";
	mapAdminPasswordStatus[3] = "Unknown";
	// BootOptionOnLimit and BootOptionOnWatchDog carry identical labels, but they are separate
	// tables, so editing one does not change the other.
	mapBootOptionOnLimit[0] = "Reserved";
	mapBootOptionOnLimit[1] = "Operating System";
	mapBootOptionOnLimit[2] = "System Utilities";
	mapBootOptionOnLimit[3] = "Do Not Reboot";
	mapBootOptionOnWatchDog[0] = "Reserved";
	mapBootOptionOnWatchDog[1] = "Operating System";
	mapBootOptionOnWatchDog[2] = "System Utilities";
	mapBootOptionOnWatchDog[3] = "Do Not Reboot";
	mapChassisBootupState[1] = "Other";
	mapChassisBootupState[2] = "Unknown";
	mapChassisBootupState[3] = "Safes";
	mapChassisBootupState[4] = "Warning";
	mapChassisBootupState[5] = "Critical";
	mapChassisBootupState[6] = "Nonrecoverable";
	// Six roles, codes 0 to 5. For example, a host reporting DomainRole 3 has the label "Member
	// Server", and one reporting 5 has "Primary Domain Controller".
	mapDomainRole[0] = "Standalone Workstation";
	mapDomainRole[1] = "Member Workstation";
	mapDomainRole[2] = "Standalone Server";
	mapDomainRole[3] = "Member Server";
	mapDomainRole[4] = "Backup Domain Controller";
	mapDomainRole[5] = "Primary Domain Controller";
	mapFrontPanelResetStatus[0] = "Disabled";
	mapFrontPanelResetStatus[1] = "Enabled";
	mapFrontPanelResetStatus[2] = "Not Implemented";
	mapFrontPanelResetStatus[3] = "Unknown";
	mapKeyboardPasswordStatus[0] = "Disabled";
	mapKeyboardPasswordStatus[1] = "Enabled";
	mapKeyboardPasswordStatus[2] = "Not Implemented";
	mapKeyboardPasswordStatus[3] = "Unknown";


         // These 29 keys are exactly the 29 that ToList adds. Any property added to ToList needs a
         // key here too, or getComment throws for it.
         mapComments["AdminPasswordStatus"] = "System hardware security settings for administrator password status.";
         mapComments["AutomaticManagedPagefile"] = "If True , the system manages the page file. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
         mapComments["AutomaticResetBootOption"] = "If True , the automatic reset boot option is enabled.";
         mapComments["AutomaticResetCapability"] = "If True , the automatic reset is enabled.";
         mapComments["BootOptionOnLimit"] = "Boot option  limit is ON. Identifies the system action when the ResetLimit value is reached.";
         mapComments["BootOptionOnWatchDog"] = "Type of reboot action  after the time on the watchdog timer is elapsed.";
         mapComments["BootROMSupported"] = "If True , indicates whether  a boot ROM is supported.";
         mapComments["BootupState"] = "System is  started. Fail-safe boot  bypasses the user startup files—also called SafeBoot. The following list contains the required values: \"Normal boot\" \"Fail-safe boot\" \"Fail-safe with network boot\"";
         mapComments["Caption"] = "Short description of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
         mapComments["ChassisBootupState"] = "Boot up state of the chassis.";
         mapComments["CreationClassName"] = "Name of the first concrete class  in the inheritance chain of  an instance. You can use this property with  other properties of the class  to identify  all instances of the class and its subclasses. This property is inherited from CIM_System";
         mapComments["CurrentTimeZone"] = "Amount of time the unitary computer system is offset from Coordinated Universal Time (UTC).";
         mapComments["DaylightInEffect"] = "If True , the daylight savings mode is ON.";
         mapComments["Description"] = "Description of the object.";
         mapComments["DNSHostName"] = "Name of local computer according to the domain name server (DNS). Windows\u00A0XP: This property is not available.";
         mapComments["Domain"] = "Name of the domain to which a computer belongs. Note If the computer is not part of a domain, then the name of the workgroup is returned.";
         mapComments["DomainRole"] = "Role of a  computer  in an  assigned domain  workgroup. A domain  workgroup is a collection of computers on the same network. For example, a DomainRole property may show that a  computer is a member workstation. This property is inherited from CIM_ManagedSystemElement";
         mapComments["EnableDaylightSavingsTime"] = "Enables daylight savings time (DST)  on a computer.  A value of True indicates that the system time changes to an hour ahead or behind when DST starts or ends. A value of False indicates that the system time does not change to an hour ahead or behind when DST starts or ends. A value of NULL indicates that the DST status is unknown on a system.";
         mapComments["FrontPanelResetStatus"] = "The following table lists the hardware security settings for the reset button on a computer.";
         mapComments["InfraredSupported"] = "If True , an infrared (IR) port exists on a computer system.";
         mapComments["InitialLoadInfo"] = "Data required to find the initial load device  or boot service to request that the operating system start up. This property is inherited from CIM_UnitaryComputerSystem";
         mapComments["InstallDate"] = "Object is installed. An object does not need a value to indicate that it is installed. This property is inherited from CIM_ManagedSystemElement";
         mapComments["KeyboardPasswordStatus"] = "System hardware security settings for Keyboard Password Status.";
         mapComments["LastLoadInfo"] = "Array entry of the InitialLoadInfo property that contains the data to start the loaded operating system. This property is inherited from CIM_UnitaryComputerSystem";
         mapComments["Manufacturer"] = "Name of a computer manufacturer. Example: Adventure Works";
         mapComments["Model"] = "Product name that a manufacturer gives to a computer. This property must have a value.";
         mapComments["Name"] = "Key of a CIM_System instance in an enterprise environment. This property is inherited from CIM_ManagedSystemElement";
         mapComments["NameFormat"] = "Computer system Name value that is generated automatically. The CIM_ComputerSystem object and its derivatives are top-level objects of the Common Information Model (CIM). They provide the scope for several components. Unique CIM_System keys are required, but  you can define a heuristic  to create the CIM_ComputerSystem name  that generates the same name, and is independent from the  discovery protocol. This prevents inventory and management problems when the same asset or entity is discovered multiple times, but cannot be resolved to one object. Using  a heuristic is recommended,  but not required. The heuristic is outlined in the CIM V2 Common Model specification, and  assumes that the documented rules are used to determine and assign a name. The NameFormat values list defines the  order to assign a  computer system name. Several rules map to the same value. The CIM_ComputerSystem Name value that is calculated using the heuristic is the key value of the system. However, use aliases to assign a different name for CIM_ComputerSystem , which can be more unique to your company. This property is inherited from CIM_System The following list identifies the values for this property. \"IP\" \"Dial\" \"HID\" \"NWA\" \"HWA\" \"X25\" \"ISDN\" \"IPX\" \"DCC\" \"ICD\" \"E.164\" \"SNA\" \"OID/OSI\" \"Other\"";
         mapComments["NetworkServerModeEnabled"] = "If True , the network Server Mode is enabled.";

}
		#endregion 

	public ComputerSystem()
	{
	// The maps must be filled before any accessor hands a table to map2String, which is why this
	// call comes first in the constructor.
	initializeMaps();
	win32ClassName = "ComputerSystem";


	}

	public string AdminPasswordStatus()
	{
		// The raw 16-bit code and its table go to map2String together. BootOptionOnLimit,
		// BootOptionOnWatchDog, ChassisBootupState, DomainRole, FrontPanelResetStatus and
		// KeyboardPasswordStatus follow the same pattern with their own tables.
		return map2String(getAsUint16("AdminPasswordStatus"), getMap("AdminPasswordStatus"));
	}

	public string AutomaticManagedPagefile()
	{
		// Non-coded flags such as this one go straight to wmi2String, with no table lookup.
		return wmi2String(getAsBoolean("AutomaticManagedPagefile"));
	}

	public string AutomaticResetBootOption()
	{
		return wmi2String(getAsBoolean("AutomaticResetBootOption"));
	}

	public string AutomaticResetCapability()
	{
		return wmi2String(getAsBoolean("AutomaticResetCapability"));
	}

	public string BootOptionOnLimit()
	{
		return map2String(getAsUint16("BootOptionOnLimit"), getMap("BootOptionOnLimit"));
	}

	public string BootOptionOnWatchDog()
	{
		return map2String(getAsUint16("BootOptionOnWatchDog"), getMap("BootOptionOnWatchDog"));
	}

	public string BootROMSupported()
	{
		return wmi2String(getAsBoolean("BootROMSupported"));
	}

	public string BootupState()
	{
		// This is read as plain text because its values are already words such as "Normal boot",
		// so it needs no code table.
		return wmi2String(getAsString("BootupState"));
	}

	public string Caption()
	{
		return wmi2String(getAsString("Caption"));
	}

	public string ChassisBootupState()
	{
		return map2String(getAsUint16("ChassisBootupState"), getMap("ChassisBootupState"));
	}

	public string CreationClassName()
	{
		return wmi2String(getAsString("CreationClassName"));
	}

	public string CurrentTimeZone()
	{
		// This is read as a signed value because the offset from UTC can be negative.
		return wmi2String(getAsSint16("CurrentTimeZone"));
	}

	public string DaylightInEffect()
	{
		return wmi2String(getAsBoolean("DaylightInEffect"));
	}

	public string Description()
	{
		return wmi2String(getAsString("Description"));
	}

	public string DNSHostName()
	{
		return wmi2String(getAsString("DNSHostName"));
	}

	public string Domain()
	{
		return wmi2String(getAsString("Domain"));
	}

	public string DomainRole()
	{
		return map2String(getAsUint16("DomainRole"), getMap("DomainRole"));
	}

	public string EnableDaylightSavingsTime()
	{
		return wmi2String(getAsBoolean("EnableDaylightSavingsTime"));
	}

	public string FrontPanelResetStatus()
	{
		return map2String(getAsUint16("FrontPanelResetStatus"), getMap("FrontPanelResetStatus"));
	}

	public string InfraredSupported()
	{
		return wmi2String(getAsBoolean("InfraredSupported"));
	}

	public string InitialLoadInfo()
	{
		// InitialLoadInfo is read through the array getter, while LastLoadInfo below is read as a
		// single string. Both then pass through wmi2String.
		return wmi2String(getAsArrayString("InitialLoadInfo"));
	}

	public string InstallDate()
	{
		// The datetime getter is used here, unlike the string properties, before the value is
		// converted to text.
		return wmi2String(getAsDatetime("InstallDate"));
	}

	public string KeyboardPasswordStatus()
	{
		return map2String(getAsUint16("KeyboardPasswordStatus"), getMap("KeyboardPasswordStatus"));
	}

	public string LastLoadInfo()
	{
		return wmi2String(getAsString("LastLoadInfo"));
	}

	public string Manufacturer()
	{
		return wmi2String(getAsString("Manufacturer"));
	}

	public string Model()
	{
		return wmi2String(getAsString("Model"));
	}

	public string Name()
	{
		return wmi2String(getAsString("Name"));
	}

	public string NameFormat()
	{
		return wmi2String(getAsString("NameFormat"));
	}

	public string NetworkServerModeEnabled()
	{
		return wmi2String(getAsBoolean("NetworkServerModeEnabled"));
	}

public override Hashtable ToList()
{
		// The shared mapObjects is emptied first so that entries from an earlier call do not mix
		// with this snapshot. Each accessor then runs in turn and is stored under its WMI property
		// name.
		mapObjects.Clear();
addToHashtable("AdminPasswordStatus", AdminPasswordStatus());
addToHashtable("AutomaticManagedPagefile", AutomaticManagedPagefile());
addToHashtable("AutomaticResetBootOption", AutomaticResetBootOption());
addToHashtable("AutomaticResetCapability", AutomaticResetCapability());
addToHashtable("BootOptionOnLimit", BootOptionOnLimit());
addToHashtable("BootOptionOnWatchDog", BootOptionOnWatchDog());
addToHashtable("BootROMSupported", BootROMSupported());
addToHashtable("BootupState", BootupState());
addToHashtable("Caption", Caption());
addToHashtable("ChassisBootupState", ChassisBootupState());
addToHashtable("CreationClassName", CreationClassName());
addToHashtable("CurrentTimeZone", CurrentTimeZone());
addToHashtable("DaylightInEffect", DaylightInEffect());
addToHashtable("Description", Description());
addToHashtable("DNSHostName", DNSHostName());
addToHashtable("Domain", Domain());
addToHashtable("DomainRole", DomainRole());
addToHashtable("EnableDaylightSavingsTime", EnableDaylightSavingsTime());
addToHashtable("FrontPanelResetStatus", FrontPanelResetStatus());
addToHashtable("InfraredSupported", InfraredSupported());
addToHashtable("InitialLoadInfo", InitialLoadInfo());
addToHashtable("InstallDate", InstallDate());
addToHashtable("KeyboardPasswordStatus", KeyboardPasswordStatus());
addToHashtable("LastLoadInfo", LastLoadInfo());
addToHashtable("Manufacturer", Manufacturer());
addToHashtable("Model", Model());
addToHashtable("Name", Name());
addToHashtable("NameFormat", NameFormat());
addToHashtable("NetworkServerModeEnabled", NetworkServerModeEnabled());
// This returns the field itself, not a copy. A caller holding an earlier result sees it cleared
// and refilled by the next ToList call. Hashtable enumeration does not follow the order of the
// adds.
return mapObjects;
 
}

/// <summary>
/// Handler for the System.Management ObjectReady event. It hands each delivered management object,
/// under a fresh line key, to the inherited addMoToMapLine.
/// </summary>
public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
    {
        
        string line = "L{0}";

        // The post-increment uses the current count and then advances it. For example, a count of
        // 2 gives the key "L2" and leaves count at 3, so each ready object gets its own key.
        line = string.Format(line,count++);
        addMoToMapLine(line, obj.NewObject);

    }
}

}
