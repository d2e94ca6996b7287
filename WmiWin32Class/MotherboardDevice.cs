/*
 * Reads Win32_MotherboardDevice instances through WMI and turns their properties into display
 * strings, reusing the query and formatting helpers of WMIBase. The constructor first loads four
 * code-to-text tables and a table of per-property help text. getAllProperties runs the query for
 * one computer, and MontaMapObjects files each object it receives under a sequential key. The
 * accessors read single properties, routing enumerated codes through getMap and map2String and
 * everything else through wmi2String. ToList calls every accessor in a fixed order and collects
 * the results in the base class's mapObjects table.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class MotherboardDevice : WMIBase
    {
        
        /// <summary>
        /// Availability codes 1 through 17 to text; there is no entry for 0.
        /// </summary>
        private Hashtable mapAvailability = new Hashtable();
        /// <summary>
        /// ConfigManagerErrorCode values 0 through 31 to text, with no gaps.
        /// </summary>
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// Power capability codes 0 through 7; used for the array-valued
        /// PowerManagementCapabilities property rather than a single code.
        /// </summary>
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        /// <summary>
        /// StatusInfo codes 1 through 5 to text.
        /// </summary>
        private Hashtable mapStatusInfo = new Hashtable();
        /// <summary>
        /// Help text for all 21 properties, keyed by the same names ToList uses.
        /// </summary>
        private Hashtable mapComments = new Hashtable();
        
        public MotherboardDevice()
        {
            // All five tables must be filled before any accessor or getComment runs, since lookups
            // on an empty Hashtable give null.
            initializeMaps();
            win32ClassName = "MotherboardDevice";
        }

        public override void getAllProperties(string sComputer)
        { 
            // Same pattern as LogonSession: the WMI class name plus the addresses resolved for
            // sComputer go to getInfo.
            getInfo("Win32_MotherboardDevice", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // key must be one of the 21 names in mapComments; any other key makes the indexer
            // return null, and ToString on null throws NullReferenceException.
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Dispatches a property name to its code table; the four names listed are the only ones
        /// with a table, and any other name returns null, so a new enumerated property needs both a
        /// table and a case here.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "Availability":
                    return mapAvailability;
                case "ConfigManagerErrorCode":
                    return mapConfigManagerErrorCode;
                case "PowerManagementCapabilities":
                    return mapPowerManagementCapabilities;
                case "StatusInfo":
                    return mapStatusInfo;
            }

            return null;
        }

        /// <summary>
        /// Entries are plain indexer assignments, so rerunning this method rewrites the same keys
        /// without duplicating them or throwing.
        /// </summary>
        public void initializeMaps() { 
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
            mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
            mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state but still functioning, and may exhibit degraded performance.";
            mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
            mapAvailability[16] = "Power Cycle";
            mapAvailability[17] = "Power Save - WarningThe device is in a warning state, though also in a power save mode.";

            // Every code from 0 to 31 has an entry; 25 and 26 carry identical text.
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

            // Each code names one capability; the property itself is an array, so a device can
            // report several of these at once.
            mapPowerManagementCapabilities[0] = "Unknown";
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // Code 5 is the value that the StatusInfo help text asks for when the property does
            // not apply.
            mapStatusInfo[1] = "Other";
            mapStatusInfo[2] = "Unknown";
            mapStatusInfo[3] = "Enabled";
            mapStatusInfo[4] = "Disabled";
            mapStatusInfo[5] = "Not Applicable";

            // Help text only; within this class nothing but getComment reads it.
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
            mapComments["ConfigManagerErrorCode"] = "Win32 Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class that appears in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be  identified uniquely. This property is inherited from CIM_LogicalDevice";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Unique identifier of this motherboard. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode is now cleared. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information about any corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
            mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If TRUE , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
            mapComments["PrimaryBusType"] = "Primary bus type of the motherboard. Example: \"PCI\"";
            mapComments["RevisionNumber"] = "Revision number of the motherboard. Example: \"00\"";
            mapComments["SecondaryBusType"] = "Secondary bus type of the motherboard. Example: \"ISA\"";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
        }

        /// <summary>
        /// Read as a 16-bit unsigned code and translated through mapAvailability; for example, a
        /// stored 3 gives "Running or Full Power".
        /// </summary>
        public String Availability()
        {
            return map2String(getAsUint16("Availability"), getMap("Availability"));
        }


        public String Caption()
        {
            return wmi2String(getAsString("Caption"));
        }


        /// <summary>
        /// Read as 32-bit unsigned, unlike Availability and StatusInfo, and translated through
        /// mapConfigManagerErrorCode; for example, 22 gives "Device is disabled.".
        /// </summary>
        public String ConfigManagerErrorCode()
        {
            return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
        }


        /// <summary>
        /// Boolean properties such as this one, ErrorCleared and PowerManagementSupported pass
        /// through the boolean getter and then wmi2String, with no lookup table.
        /// </summary>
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


        /// <summary>
        /// Read through the datetime getter, not the string one, before formatting.
        /// </summary>
        public String InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }


        /// <summary>
        /// LastErrorCode is numeric but has no table, so its value is formatted as a number rather
        /// than described.
        /// </summary>
        public String LastErrorCode()
        {
            return wmi2String(getAsUint32("LastErrorCode"));
        }


        public String Name()
        {
            return wmi2String(getAsString("Name"));
        }


        public String PNPDeviceID()
        {
            return wmi2String(getAsString("PNPDeviceID"));
        }


        /// <summary>
        /// The only array-valued property here: the whole array of 16-bit codes goes to map2String
        /// together with the capabilities table, whose keys 0 to 7 cover the listed capabilities.
        /// </summary>
        public String PowerManagementCapabilities()
        {
            return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
        }


        public String PowerManagementSupported()
        {
            return wmi2String(getAsBoolean("PowerManagementSupported"));
        }


        public String PrimaryBusType()
        {
            return wmi2String(getAsString("PrimaryBusType"));
        }


        public String RevisionNumber()
        {
            return wmi2String(getAsString("RevisionNumber"));
        }


        public String SecondaryBusType()
        {
            return wmi2String(getAsString("SecondaryBusType"));
        }


        /// <summary>
        /// Status holds text in WMI, so it is passed through as a string even though its values
        /// come from a fixed set.
        /// </summary>
        public String Status()
        {
            return wmi2String(getAsString("Status"));
        }


        /// <summary>
        /// Same 16-bit path as Availability, using mapStatusInfo; for example, 5 gives "Not
        /// Applicable".
        /// </summary>
        public String StatusInfo()
        {
            return map2String(getAsUint16("StatusInfo"), getMap("StatusInfo"));
        }


        public String SystemCreationClassName()
        {
            return wmi2String(getAsString("SystemCreationClassName"));
        }


        /// <summary>
        /// Clears and refills the shared mapObjects table, which is also what is returned, so a
        /// caller holding an earlier result sees it replaced by this call's values.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();
            // Calls every accessor in turn; the key strings must stay identical to those in
            // mapComments so getComment can find help for each entry.
            addToHashtable("Availability", Availability());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Name", Name());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("PrimaryBusType", PrimaryBusType());
            addToHashtable("RevisionNumber", RevisionNumber());
            addToHashtable("SecondaryBusType", SecondaryBusType());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            return mapObjects;
        }


        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Keys follow arrival order: with count at 5 this object is stored as "L5" and count
            // moves to 6.
            string newKey = String.Format("L{0}", count++);
            addMoToMapLine(newKey, obj.NewObject);
        }
    }

}
