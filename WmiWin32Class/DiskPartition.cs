/*
 * Presents disk partition data read through WMI as readable text, handing the WMI class name
 * Win32_DiskPartition to the base class's getInfo. The constructor fills five code-to-text tables
 * and a table of property descriptions, so they are ready before any accessor or getComment call.
 * Each accessor reads one property through a typed base getter and turns it into a string. Most
 * use wmi2String directly; coded values go through map2String with the table getMap picks. ToList
 * gathers every accessor's result under its property name, and MontaMapObjects files each object
 * passed to it under a generated key.
 */
using System;
using System.Management;

using System.Collections;


namespace WmiWin32Class
{
    /// <summary>
    /// Derives from WMIBase and overrides getAllProperties, getComment, ToList and MontaMapObjects;
    /// the rest is lookup data and per-property accessors built on the base getters.
    /// </summary>
    public class DiskPartition : WMIBase //Base class
	{
        /// <summary>
        /// Passes the literal class name and getHostAddresses(sComputer) to getInfo. The property
        /// names the accessors below read belong to this WMI class, so a different class name would
        /// leave them asking for properties it may not have.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_DiskPartition", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Case-sensitive lookup in mapComments, so "size" finds nothing where "Size" does. Every
        /// one of the 33 names ToList uses has an entry. Any other name makes the Hashtable indexer
        /// return null, and ToString on that null throws NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Maps a property name to its code table, and only the five coded properties have one. The
        /// accessors pass the same literal as their own property name, so a typo on either side
        /// gives null rather than a compile error.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "Access":
                    return mapAccess;
                case "Availability":
                    return mapAvailability;
                case "ConfigManagerErrorCode":
                    return mapConfigManagerErrorCode;
                case "PowerManagementCapabilities":
                    return mapPowerManagementCapabilities;
                case "StatusInfo":
                    return mapStatusInfo;
            }
            // Reached for any name not listed above, including null, since a switch on a null
            // string matches no constant case.
            return null;
        }

        /// <summary>
        /// Fills the tables by assignment, so a second call rewrites the same keys instead of
        /// adding duplicates. Code tables are keyed by boxed int values, and descriptions are keyed
        /// by property name.
        /// </summary>
        public void initializeMaps()
        {
            // Access codes 0 to 4 each have an entry.
            mapAccess[0] = "Unknown";
            mapAccess[1] = "Readable";
            mapAccess[2] = "Writable";
            mapAccess[3] = "Read/write Supported";
            mapAccess[4] = "Write Once";

            // Availability entries start at 1, so code 0 has no entry, and neither does anything
            // above 17.
            mapAvailability[1] = "Other";
            mapAvailability[2] = "Unknown";
            mapAvailability[3] = "Running or Full Power";
            mapAvailability[4] = "Warning";
            mapAvailability[5] = "In Test";
            mapAvailability[6] = "Not Applicable";
            mapAvailability[7] = "Power Off";
            mapAvailability[8] = "Offline";
            mapAvailability[9] = "Off Duty";
            mapAvailability[10] = "Degraded";
            mapAvailability[11] = "Not Installed";
            mapAvailability[12] = "Install Error";
            mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
            mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state but still functioning, and may exhibit degraded performance.";
            mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
            mapAvailability[16] = "Power Cycle";
            mapAvailability[17] = "Power Save - WarningThe device is in a warning state, though also in a power save mode.";

            // Codes 0 through 31 each have an entry; anything above 31 has none.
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

            // Capability codes 0 to 7. This property is read as an array, so one partition can
            // report several of these codes.
            mapPowerManagementCapabilities[0] = "Unknown";
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // Only codes 1 to 5 are present. Code 5 is the value the StatusInfo description below
            // gives for a property that does not apply.
            mapStatusInfo[1] = "Other";
            mapStatusInfo[2] = "Unknown";
            mapStatusInfo[3] = "Enabled";
            mapStatusInfo[4] = "Disabled";
            mapStatusInfo[5] = "Not Applicable";

            // Descriptions keyed by the exact names the accessors and ToList use, which is what
            // lets getComment find them.
            mapComments["Access"] = "Media access available.";
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["BlockSize"] = "Size in bytes of the blocks which form this storage extent. If unknown or if a block concept is not valid (for example, for aggregate extents, memory or logical disks), enter a 1. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Bootable"] = "Computer can be booted from this partition.";
            mapComments["BootPartition"] = "Partition is the active partition. The operating system uses the active partition when booting from a hard disk.";
            mapComments["Caption"] = "Short description of the object.";
            mapComments["ConfigManagerErrorCode"] = "Windows Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If True , the device is using a user-defined configuration.";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified.";
            mapComments["Description"] = "Description of the object.";
            mapComments["DeviceID"] = "Unique identifier of the disk drive and partition, from the rest of the system.";
            mapComments["DiskIndex"] = "Index number of the disk containing this partition. Example: 0";
            mapComments["ErrorCleared"] = "If True , the error reported in LastErrorCode is now cleared.";
            mapComments["ErrorDescription"] = "Information about the error recorded in LastErrorCode , and information on any corrective actions that may be taken.";
            mapComments["ErrorMethodology"] = "Type of error detection and correction supported by this storage extent.";
            mapComments["HiddenSectors"] = "Number of hidden sectors in the partition. Example: 63";
            mapComments["Index"] = "Index number of the partition. Example: 1";
            mapComments["InstallDate"] = "Date the object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device.";
            mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property.";
            mapComments["NumberOfBlocks"] = "Total number of consecutive blocks, each block the size of the value contained in the BlockSize property, which form this storage extent. Total size of the storage extent can be calculated by multiplying the value of the BlockSize property by the value of this property. If the value of BlockSize is 1, this property is the total size of the storage extent. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If True , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management.";
            mapComments["PrimaryPartition"] = "If True , this is the primary partition.";
            mapComments["Purpose"] = "Description of the media and its use.";
            mapComments["RewritePartition"] = "If True , the partition information has changed. When you change a partition (with IOCTL_DISK_SET_DRIVE_LAYOUT ), the system uses this property to determine which partitions have changed and need their information rewritten. If TRUE , the partition must be rewritten.";
            mapComments["Size"] = "Total size of the partition. Example: 1059045376 For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["StartingOffset"] = "Starting offset (in bytes) of the partition. Example: 32256 For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Creation class name of the scoping system.";
            mapComments["SystemName"] = "Name of the scoping system.";
        }

        /// <summary>
        /// Field initializers create these tables before the constructor body calls initializeMaps,
        /// so they exist when it writes to them.
        /// </summary>
        private Hashtable mapAccess = new Hashtable();
        private Hashtable mapAvailability = new Hashtable();
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        private Hashtable mapStatusInfo = new Hashtable();
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Fills the tables first, then sets win32ClassName. The value set here has no Win32_
        /// prefix, unlike the name getAllProperties passes to getInfo.
        /// </summary>
        public DiskPartition()
            : base() //Base class
		{
			initializeMaps() ;
			win32ClassName = "DiskPartition" ;
		}

		/// <summary>
		/// Reads Access as an unsigned 16-bit value and passes it with mapAccess to map2String. For
		/// example, code 3 corresponds to the table text Read/write Supported.
		/// </summary>
		public string Access()
		{
	        return map2String( getAsUint16("Access"),
							   getMap("Access") );
			
		}
		
		/// <summary>
		/// Same pattern with mapAvailability: 3 corresponds to Running or Full Power, while 0 has
		/// no table entry.
		/// </summary>
		public string Availability()
		{
	        return map2String( getAsUint16("Availability"),
							   getMap("Availability") );
			
		}
		
		/// <summary>
		/// Reads BlockSize twice, once for wmi2String and once for getCapacidade. For 512 the
		/// result is wmi2String's text for 512, then " in bytes (", then getCapacidade's text for
		/// 512, then ")".
		/// </summary>
		public string BlockSize()
		{
			return wmi2String(getAsUint64("BlockSize")) + " in bytes (" + getCapacidade(getAsUint64("BlockSize")) + ")";
			
		}
		
		/// <summary>
		/// Boolean properties go through getAsBoolean and wmi2String with no table lookup.
		/// </summary>
		public string Bootable()
		{
			return wmi2String(getAsBoolean("Bootable"));
			
		}
		
		public string BootPartition()
		{
			return wmi2String(getAsBoolean("BootPartition"));
			
		}
		
		/// <summary>
		/// String properties such as Caption are read with getAsString and passed to wmi2String
		/// without any table.
		/// </summary>
		public string Caption()
		{
			return wmi2String(getAsString("Caption"));
			
		}
		
		/// <summary>
		/// Read as an unsigned 32-bit value, wider than the 16-bit reads for Access, Availability
		/// and StatusInfo. For example, code 22 corresponds to Device is disabled.
		/// </summary>
		public string ConfigManagerErrorCode()
		{
	        return map2String( getAsUint32("ConfigManagerErrorCode"),
							   getMap("ConfigManagerErrorCode") );
			
		}
		
		public string ConfigManagerUserConfig()
		{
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
		
		/// <summary>
		/// DiskIndex, HiddenSectors, Index and LastErrorCode are read as unsigned 32-bit values and
		/// printed as numbers rather than looked up in a table.
		/// </summary>
		public string DiskIndex()
		{
			return wmi2String(getAsUint32("DiskIndex"));
			
		}
		
		public string ErrorCleared()
		{
			return wmi2String(getAsBoolean("ErrorCleared"));
			
		}
		
		public string ErrorDescription()
		{
			return wmi2String(getAsString("ErrorDescription"));
			
		}
		
		public string ErrorMethodology()
		{
			return wmi2String(getAsString("ErrorMethodology"));
			
		}
		
		public string HiddenSectors()
		{
			return wmi2String(getAsUint32("HiddenSectors"));
			
		}

		public string Index()
		{
			return wmi2String(getAsUint32("Index"));
			
		}
		
		/// <summary>
		/// InstallDate is the only property of this class read through getAsDatetime.
		/// </summary>
		public string InstallDate()
		{
			return wmi2String(getAsDatetime("InstallDate"));
			
		}
		
		public string LastErrorCode()
		{
			return wmi2String(getAsUint32("LastErrorCode"));
			
		}
		
		public string Name()
		{
			return wmi2String(getAsString("Name"));
			
		}
		
		/// <summary>
		/// A plain 64-bit count with no bytes suffix. Multiplied by BlockSize it gives the extent
		/// size: 2068448 blocks of 512 bytes is 1059045376 bytes.
		/// </summary>
		public string NumberOfBlocks()
		{
			return wmi2String(getAsUint64("NumberOfBlocks"));
			
		}
		
		public string PNPDeviceID()
		{
			return wmi2String(getAsString("PNPDeviceID"));
			
		}

		/// <summary>
		/// The only array read here: the whole UInt16 array goes to map2String together with
		/// mapPowerManagementCapabilities.
		/// </summary>
		public string PowerManagementCapabilities()
		{
	        return map2String( getAsArrayUint16("PowerManagementCapabilities"),
							   getMap("PowerManagementCapabilities") );
			
		}
		
		public string PowerManagementSupported()
		{
			return wmi2String(getAsBoolean("PowerManagementSupported"));
			
		}

		public string PrimaryPartition()
		{
			return wmi2String(getAsBoolean("PrimaryPartition"));
			
		}
		
		public string Purpose()
		{
			return wmi2String(getAsString("Purpose"));
			
		}

		public string RewritePartition()
		{
			return wmi2String(getAsBoolean("RewritePartition"));
			
		}
		
		/// <summary>
		/// Returns the converted 64-bit value alone. Unlike BlockSize and StartingOffset, it has no
		/// " in bytes" text or getCapacidade part.
		/// </summary>
		public string Size()
		{
			return wmi2String(getAsUint64("Size"));
			
		}
		
		/// <summary>
		/// Uses the same two-read format as BlockSize, so an offset of 32256 is followed by " in
		/// bytes (", getCapacidade's text for 32256, and ")".
		/// </summary>
		public string StartingOffset()
		{
			return wmi2String(getAsUint64("StartingOffset")) + " in bytes (" + getCapacidade(getAsUint64("StartingOffset")) + ")";
			
		}
		
		public string Status()
		{
			return wmi2String(getAsString("Status"));
			
		}
		
		/// <summary>
		/// A 16-bit code looked up in mapStatusInfo: 5 corresponds to Not Applicable, and 0 has no
		/// entry.
		/// </summary>
		public string StatusInfo()
		{
	        return map2String( getAsUint16("StatusInfo"),
							   getMap("StatusInfo") );
			
		}
		
		public string SystemCreationClassName()
		{
			return wmi2String(getAsString("SystemCreationClassName"));
			
		}
		
		public string SystemName()
		{
			return wmi2String(getAsString("SystemName"));
			
		}

        /// <summary>
        /// Empties mapObjects, then calls all 33 accessors in alphabetical order under the same
        /// names mapComments uses, so each key can be passed to getComment. The method returns the
        /// field itself, so a later ToList call clears and refills a table that an earlier caller
        /// may still hold.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();

            addToHashtable("Access", Access());
            addToHashtable("Availability", Availability());
            addToHashtable("BlockSize", BlockSize());
            addToHashtable("Bootable", Bootable());
            addToHashtable("BootPartition", BootPartition());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("DiskIndex", DiskIndex());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ErrorMethodology", ErrorMethodology());
            addToHashtable("HiddenSectors", HiddenSectors());
            addToHashtable("Index", Index());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Name", Name());
            addToHashtable("NumberOfBlocks", NumberOfBlocks());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("PrimaryPartition", PrimaryPartition());
            addToHashtable("Purpose", Purpose());
            addToHashtable("RewritePartition", RewritePartition());
            addToHashtable("Size", Size());
            addToHashtable("StartingOffset", StartingOffset());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());

            return mapObjects;
        }
        /// <summary>
        /// The parameters match the ObjectReady event of System.Management, so if attached there it
        /// runs once per returned object. The key is L followed by count before the post-increment:
        /// with count at 3 the key is L3 and count becomes 4, which gives each object a distinct
        /// key.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Como a classe derivada vai entrar na coleção appDominio
            // e não vai ter o campo Key, esse codigo é necessário, para todas
            // as classes derivadas  
            string key = string.Format("L{0}", count++);
            // NewObject is the ManagementBaseObject carried by the event arguments. It is stored
            // under the generated key, not under any of its own property values.
            addMoToMapLine(key, obj.NewObject); // Classe Base
        }

    }
}
