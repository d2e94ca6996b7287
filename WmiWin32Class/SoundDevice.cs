/*
 * Reads the properties of Win32_SoundDevice instances through the WMIBase helpers and renders each
 * one as text. getAllProperties runs the query for a computer, MontaMapObjects stores each object
 * that arrives under a line key, and ToList collects every accessor's text into the shared
 * mapObjects table keyed by property name. Availability, ConfigManagerErrorCode and
 * PowerManagementCapabilities are translated through value tables picked by getMap. The other
 * properties are formatted as read, and mapComments holds help text for each property name.
 */
using System;
using System.Collections;
using System.Linq;


/*
Win32_SoundDevice contains data about the properties of a sound device.
*/

namespace WmiWin32Class
{
    public class SoundDevice : WMIBase
    {
        /// <summary>
        /// Text for the Availability codes 1 through 17. It has no entry for 0.
        /// </summary>
        private Hashtable mapAvailability = new Hashtable();
        /// <summary>
        /// Text for the ConfigManagerErrorCode values 0 through 31.
        /// </summary>
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// Text for each PowerManagementCapabilities code 0 through 7, applied to every element of
        /// the array property.
        /// </summary>
        private Hashtable mapPowerManagementCapabilities = new Hashtable();

        // Provide a description for each item
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Filling the tables before anything else means every accessor and getComment finds its
        /// entries as soon as the object exists. win32ClassName keeps the name without the Win32_
        /// prefix.
        /// </summary>
        public SoundDevice()
        {
            initializeMaps();
            win32ClassName = "SoundDevice";
        } // SoundDevice()

        public string Availability()
        {
            // Read as an unsigned 16-bit code and translated through mapAvailability. For example,
            // a code of 3 maps to "Running or Full Power".
            return map2String(getAsUint16("Availability"), getMap("Availability"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string ConfigManagerErrorCode()
        {
            // Read as an unsigned 32-bit code and looked up in mapConfigManagerErrorCode. For
            // example, 22 gives "Device is disabled.".
            return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
        }

        public string ConfigManagerUserConfig()
        {
            // A boolean read through getAsBoolean and rendered by wmi2String. ErrorCleared and
            // PowerManagementSupported follow the same path.
            return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string DeviceID()
        {
            return wmi2String(getAsString("DeviceID"));
        }

        public string DMABufferSize()
        {
            // DMABufferSize has no value table, so the buffer size is shown as its number.
            return wmi2String(getAsUint16("DMABufferSize"));
        }

        public string ErrorCleared()
        {
            // This flag refers to the code that LastErrorCode reports.
            return wmi2String(getAsBoolean("ErrorCleared"));
        }

        public string ErrorDescription()
        {
            return wmi2String(getAsString("ErrorDescription"));
        }

        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string LastErrorCode()
        {
            // Unlike ConfigManagerErrorCode, this 32-bit code has no table, so its number is shown
            // as is.
            return wmi2String(getAsUint32("LastErrorCode"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        public string MPU401Address()
        {
            // The MPU-401 port address is read as an unsigned 32-bit number and shown without
            // translation.
            return wmi2String(getAsUint32("MPU401Address"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string PNPDeviceID()
        {
            return wmi2String(getAsString("PNPDeviceID"));
        }

        public string PowerManagementCapabilities()
        {
            // Reads the whole array with getAsArrayUint16 and hands it to map2String together with
            // mapPowerManagementCapabilities, so each element can be matched against codes 0 to 7.
            return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
        }

        public string PowerManagementSupported()
        {
            return wmi2String(getAsBoolean("PowerManagementSupported"));
        }

        public string ProductName()
        {
            return wmi2String(getAsString("ProductName"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        public string StatusInfo()
        {
            // Read as an unsigned 16-bit number with no value table. The codes 1 to 5 listed in
            // its mapComments entry are not translated here.
            return wmi2String(getAsUint16("StatusInfo"));
        }

        public string SystemCreationClassName()
        {
            return wmi2String(getAsString("SystemCreationClassName"));
        }

        /// <summary>
        /// Returns the table for a coded property name. Any other name falls through to null, and
        /// only the three coded accessors above call it.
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
            }
            return null;
        }

        // Initialize all hash tables
        public void initializeMaps()
        {
            // Re-running initializeMaps overwrites entries with equal keys instead of adding new
            // ones, so the tables keep the same size.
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

            // Codes 25 and 26 carry the same text. A Hashtable allows equal values under distinct
            // keys.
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

            // Code 0 is "Unknown" here, while the Availability table starts at 1.
            mapPowerManagementCapabilities[0] = "Unknown";
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // The keys must match the names used in ToList, or getComment will fail for the
            // missing ones.
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["Caption"] = "Short description of the object. This property is inherited from " +
                "CIM_ManagedSystemElement";
            mapComments["ConfigManagerErrorCode"] = "Win32 Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a user-defined configuration. This property is " +
                "inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the " +
                "creation of an instance. When used with the other key properties of the class, the" +
                " property allows all instances of this class and its subclasses to be uniquely ide" +
                "ntified. This property is inherited from CIM_LogicalDevice";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Unique identifier of the sound device. This property is inherited from CIM_Logic" +
                "alDevice";
            mapComments["DMABufferSize"] = "Size of the Direct Memory Access buffer. Example: 4";
            mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode is now cleared. This property is inherite" +
                "d from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "Free-form string supplying more information about the error recorded in LastErrorCode" +
                " , and information about any corrective actions that may be taken. This property i" +
                "s inherited from CIM_LogicalDevice";
            mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indica" +
                "te that the object is installed. This property is inherited from CIM_ManagedSystemE" +
                "lement";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_Lo" +
                "gicalDevice";
            mapComments["Manufacturer"] = "Manufacturer of the sound device. Example: \"Creative Labs\"";
            mapComments["MPU401Address"] = "Starting I/O address assigned to the MPU-401 port of the sound device. Example: 300";
            mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden" +
                " to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherit" +
                "ed from CIM_LogicalDevice Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property" +
                " is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If TRUE , the device can be power-managed (can be put into suspend mode, and so on). The" +
                " property does not indicate that power management features are currently enabled, " +
                "only that the logical device is capable of power management. This property is inhe" +
                "rited from CIM_LogicalDevice";
            mapComments["ProductName"] = "Product name of the sound device. Example: \"Creative Labs SoundBlaster AWE64PNP\"";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be " +
                "defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element" +
                ", such as a SMART-enabled hard disk drive, may be functioning properly but predict" +
                "ing a failure in the near future). Nonoperational statuses include: \"Error\", \"Start" +
                "ing\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilv" +
                "ering of a disk, reload of a user permissions list, or other administrative work. N" +
                "ot all such work is online, yet the managed element is neither \"OK\" nor in one of th" +
                "e other states. This property is inherited from CIM_ManagedSystemElement The v" +
                "alues are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"S" +
                "ervice\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device" +
                ", the value 5 (Not Applicable) should be used. This property is inherited from CIM_Lo" +
                "gicalDevice Other (1) Unknown (2) Enabled (3) Disabled (4) Not Applicable (5)";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherite" +
                "d from CIM_LogicalDevice";
        }

        public override void getAllProperties(string sComputer)
        {
            // Sends the full WMI class name and the addresses resolved from sComputer to getInfo,
            // which runs the query. Results arrive through MontaMapObjects.
            getInfo("Win32_SoundDevice", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // Hashtable returns null for a key that isn't present, so an unlisted key makes
            // ToString throw NullReferenceException. Callers should pass names that ToList
            // produces.
            return mapComments[key].ToString();
        }

        public override Hashtable ToList()
        {
            // Empties the shared mapObjects first so properties from a previous call are not mixed
            // in. The method returns that same field rather than a new table.
            mapObjects.Clear();

            // This runs every accessor once per call, including the table lookups for the three
            // coded properties, and stores the results under their property names.
            addToHashtable("Availability", Availability());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("DMABufferSize", DMABufferSize());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("MPU401Address", MPU401Address());
            addToHashtable("Name", Name());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("ProductName", ProductName());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            return mapObjects;
        }// ToList()

        /// <summary>
        /// The signature fits an ObjectReady event, and obj.NewObject is the management object that
        /// has just arrived.
        /// </summary>
        public override void MontaMapObjects(Object sender, System.Management.ObjectReadyEventArgs obj)
        {
            // The post-increment uses the current count and then advances it, so the objects are
            // keyed "L0", "L1" and so on in arrival order.
            string linhaTela = string.Format("L{0}", count++);
            addMoToMapLine(linhaTela, obj.NewObject);
        }
    } // SoundDevice : WMIBase
} // WmiWin32Class
