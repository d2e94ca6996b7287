/*
 * Reads three WMI classes (logical disks, program groups and program group items) from a named
 * computer and turns each property into display text, with each class built on WMIBase. Each
 * constructor fills its lookup tables first. getAllProperties then passes the WMI class name and
 * the host addresses resolved from the computer name to getInfo, and MontaMapObjects files each
 * returned object under a generated "L" key. Each property method reads its value through a getAs*
 * helper and formats it with wmi2String, or with map2String and a code table from getMap for
 * enumerated numbers. ToList rebuilds the shared mapObjects table from the property methods, and
 * getComment returns the description stored under the same property name.
 */
using System;
using System.Collections;
using System.Management;	// Necessario para a coleta de dados WMI

namespace WmiWin32Class
{
	#region Win32_LogicalDisk
	/// <summary>
	/// Wraps Win32_LogicalDisk and keeps eight tables: seven turn numeric codes into text and one
	/// holds a description per property name. They are instance fields, so each LogicalDisk gets
	/// its own copies, filled by its constructor.
	/// </summary>
	public class LogicalDisk : WMIBase
	{
		#region private global variables
		/// <summary>
		/// Media access codes 0 to 4. Access() reads this value as Uint16.
		/// </summary>
		private Hashtable mapAccess = new Hashtable();
		/// <summary>
		/// Availability codes start at 1, and no text is stored for 0.
		/// </summary>
		private Hashtable mapAvailability = new Hashtable();
		/// <summary>
		/// Holds codes 0 to 31. ConfigManagerErrorCode() reads its value as Uint32, while Access,
		/// Availability and StatusInfo are read as Uint16.
		/// </summary>
		private Hashtable mapConfigManagerErrorCode = new Hashtable();
		/// <summary>
		/// Drive type codes 0 to 6, read as Uint32 by DriveType().
		/// </summary>
		private Hashtable mapDriveType = new Hashtable();
		/// <summary>
		/// Media codes 0 to 22, read as Uint32 by MediaType().
		/// </summary>
		private Hashtable mapMediaType = new Hashtable();
		/// <summary>
		/// Codes 0 to 7. This table is paired with an array of values rather than a single value.
		/// </summary>
		private Hashtable mapPowerManagementCapabilities = new Hashtable();
		/// <summary>
		/// Codes 1 to 5, with no entry for 0, the same as mapAvailability.
		/// </summary>
		private Hashtable mapStatusInfo = new Hashtable();
		/// <summary>
		/// Keyed by property name strings rather than numbers. Only getComment reads it, and getMap
		/// never returns it.
		/// </summary>
		private Hashtable mapComments = new Hashtable();
		#endregion

		#region Public methods
		/// <summary>
		/// Uses the full WMI class name with its Win32_ prefix. The constructor sets win32ClassName
		/// without that prefix, and the two are separate strings, so changing one leaves the other
		/// as it is.
		/// </summary>
		public override void getAllProperties(string sComputer)
		{
			// sComputer is first turned into host addresses by getHostAddresses, and only that
			// result reaches getInfo.
			this.getInfo("Win32_LogicalDisk", this.getHostAddresses(sComputer));
		}
		/// <summary>
		/// The key must be one of the property names entered in initializeMaps. For any other key
		/// the Hashtable indexer yields null and ToString throws NullReferenceException. Every name
		/// ToList writes has an entry, so keys taken from ToList's result always work here.
		/// </summary>
		public override string getComment(string key)
		{
			return mapComments[key].ToString();
		}
		/// <summary>
		/// Picks the code table for a property name by an exact, case-sensitive match. Names that
		/// aren't listed yield null, including ones that do have a description, such as
		/// "BlockSize".
		/// </summary>
		private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "Access": return mapAccess;
				case "Availability": return mapAvailability;
				case "ConfigManagerErrorCode": return mapConfigManagerErrorCode;
				case "DriveType": return mapDriveType;
				case "MediaType": return mapMediaType;
				case "PowerManagementCapabilities": return mapPowerManagementCapabilities;
				case "StatusInfo": return mapStatusInfo;
            }
            // Reached by every name the switch doesn't list.
            return null;
        }
		/// <summary>
		/// Fills every table with fixed entries through the Hashtable indexer. The indexer replaces
		/// an existing value, so a second call leaves the contents unchanged instead of throwing on
		/// duplicate keys as Add would. Numeric keys are int literals and are stored boxed as int.
		/// </summary>
		public void initializeMaps()
		{
			this.mapAccess[0] = "Unknown";
			this.mapAccess[1] = "Readable";
			this.mapAccess[2] = "Writable";
			this.mapAccess[3] = "Read/Write Supported";
			this.mapAccess[4] = "Write Once";

			// The numbering begins at 1, so a device reporting 0 finds nothing here.
			this.mapAvailability[1] = "Other";
			this.mapAvailability[2] = "Unknown";
			this.mapAvailability[3] = "Running or Full Power";
			this.mapAvailability[4] = "Warning";
			this.mapAvailability[5] = "In Test";
			this.mapAvailability[6] = "Not Applicable";
			this.mapAvailability[7] = "Power Off";
			this.mapAvailability[8] = "Offline";
			this.mapAvailability[9] = "Off Duty";
			this.mapAvailability[10] = "Degraded";
			this.mapAvailability[11] = "Not Installed";
			this.mapAvailability[12] = "Install Error";
			this.mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
			this.mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state, but still functioning, and may exhibit degraded performance.";
			this.mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
			this.mapAvailability[16] = "Power Cycle";
			this.mapAvailability[17] = "Power Save - WarningThe device is in a warning state, but also in a power save mode.";

			// Covers 0 through 31 with no gaps. Codes 25 and 26 share the same message, so the
			// text alone can't tell those two codes apart.
			this.mapConfigManagerErrorCode[0] = "Device is working properly.";
			this.mapConfigManagerErrorCode[1] = "Device is not configured correctly.";
			this.mapConfigManagerErrorCode[2] = "Windows cannot load the driver for this device.";
			this.mapConfigManagerErrorCode[3] = "Driver for this device might be corrupted, or the  system may be  low on memory or other resources.";
			this.mapConfigManagerErrorCode[4] = "Device is not working properly. One of its drivers or the  registry might be corrupted.";
			this.mapConfigManagerErrorCode[5] = "Driver for the device requires a resource that Windows cannot manage.";
			this.mapConfigManagerErrorCode[6] = "Boot configuration for the device conflicts with other devices.";
			this.mapConfigManagerErrorCode[7] = "Cannot filter.";
			this.mapConfigManagerErrorCode[8] = "Driver loader for the device is missing.";
			this.mapConfigManagerErrorCode[9] = "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
			this.mapConfigManagerErrorCode[10] = "Device cannot start.";
			this.mapConfigManagerErrorCode[11] = "Device failed.";
			this.mapConfigManagerErrorCode[12] = "Device cannot find enough free resources to use.";
			this.mapConfigManagerErrorCode[13] = "Windows cannot verify the device resources.";
			this.mapConfigManagerErrorCode[14] = "Device cannot work properly until the computer is restarted.";
			this.mapConfigManagerErrorCode[15] = "Device is not working properly due to a possible re-enumeration problem.";
			this.mapConfigManagerErrorCode[16] = "Windows cannot identify all of the resources that the device uses.";
			this.mapConfigManagerErrorCode[17] = "Device is requesting  an unknown resource type.";
			this.mapConfigManagerErrorCode[18] = "Device drivers must be reinstalled.";
			this.mapConfigManagerErrorCode[19] = "Failure using the VxD loader.";
			this.mapConfigManagerErrorCode[20] = "Registry might be corrupted.";
			this.mapConfigManagerErrorCode[21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
			this.mapConfigManagerErrorCode[22] = "Device is disabled.";
			this.mapConfigManagerErrorCode[23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
			this.mapConfigManagerErrorCode[24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
			this.mapConfigManagerErrorCode[25] = "Windows is still setting up the device.";
			this.mapConfigManagerErrorCode[26] = "Windows is still setting up the device.";
			this.mapConfigManagerErrorCode[27] = "Device does not have valid log configuration.";
			this.mapConfigManagerErrorCode[28] = "Device drivers   are not installed.";
			this.mapConfigManagerErrorCode[29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
			this.mapConfigManagerErrorCode[30] = "Device is using an IRQ resource that another device is using.";
			this.mapConfigManagerErrorCode[31] = "Device is not working properly.  Windows cannot load the  required device drivers.";

			// Keys are the DriveType numbers. For example, a reported 3 matches "Local Disk" and 4
			// matches "Network Drive".
			this.mapDriveType[0] = "Unknown";
			this.mapDriveType[1] = "No Root Directory";
			this.mapDriveType[2] = "Removable Disk";
			this.mapDriveType[3] = "Local Disk";
			this.mapDriveType[4] = "Network Drive";
			this.mapDriveType[5] = "Compact Disc";
			this.mapDriveType[6] = "RAM Disk";

			// Key 11 is removable media other than floppy and 12 is fixed hard disk media. Every
			// other key from 1 to 22 names a floppy format, and 0 is unknown.
			this.mapMediaType[0] = "UnknownFormat is unknown";
			this.mapMediaType[1] = "F5_1Pt2_5125 1/4-Inch Floppy Disk - 1.2 MB - 512 bytes/sector";
			this.mapMediaType[2] = "F3_1Pt44_5123 1/2-Inch Floppy Disk - 1.44 MB -512 bytes/sector";
			this.mapMediaType[3] = "F3_2Pt88_5123 1/2-Inch Floppy Disk - 2.88 MB - 512 bytes/sector";
			this.mapMediaType[4] = "F3_20Pt8_5123 1/2-Inch Floppy Disk - 20.8 MB - 512 bytes/sector";
			this.mapMediaType[5] = "F3_720_5123 1/2-Inch Floppy Disk - 720 KB - 512 bytes/sector";
			this.mapMediaType[6] = "F5_360_5125 1/4-Inch Floppy Disk - 360 KB - 512 bytes/sector";
			this.mapMediaType[7] = "F5_320_5125 1/4-Inch Floppy Disk - 320 KB - 512 bytes/sector";
			this.mapMediaType[8] = "F5_320_10245 1/4-Inch Floppy Disk - 320 KB - 1024 bytes/sector";
			this.mapMediaType[9] = "F5_180_5125 1/4-Inch Floppy Disk - 180 KB - 512 bytes/sector";
			this.mapMediaType[10] = "F5_160_5125 1/4-Inch Floppy Disk - 160 KB - 512 bytes/sector";
			this.mapMediaType[11] = "Removable media other than floppy";
			this.mapMediaType[12] = "Fixed hard disk media";
			this.mapMediaType[13] = "F3_120M_5123 1/2-Inch Floppy Disk - 120 MB - 512 bytes/sector";
			this.mapMediaType[14] = "F3_640_5123 1/2-Inch Floppy Disk - 640 KB - 512 bytes/sector";
			this.mapMediaType[15] = "F5_640_5125 1/4-Inch Floppy Disk - 640 KB - 512 bytes/sector";
			this.mapMediaType[16] = "F5_720_5125 1/4-Inch Floppy Disk - 720 KB - 512 bytes/sector";
			this.mapMediaType[17] = "F3_1Pt2_5123 1/2-Inch Floppy Disk - 1.2 MB - 512 bytes/sector";
			this.mapMediaType[18] = "F3_1Pt23_10243 1/2-Inch Floppy Disk - 1.23 MB - 1024 bytes/sector";
			this.mapMediaType[19] = "F5_1Pt23_10245 1/4-Inch Floppy Disk - 1.23 MB - 1024 bytes/sector";
			this.mapMediaType[20] = "F3_128Mb_5123 1/2-Inch Floppy Disk - 128 MB - 512 bytes/sector";
			this.mapMediaType[21] = "F3_230Mb_5123 1/2-Inch Floppy Disk - 230 MB - 512 bytes/sector";
			this.mapMediaType[22] = "F8_256_1288-Inch Floppy Disk - 256 KB - 128 bytes/sector";

			// PowerManagementCapabilities() passes a whole array of codes with this table, so
			// several of these entries can apply to one disk.
			this.mapPowerManagementCapabilities[0] = "Unknown";
			this.mapPowerManagementCapabilities[1] = "Not Supported";
			this.mapPowerManagementCapabilities[2] = "Disabled";
			this.mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
			this.mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
			this.mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
			this.mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
			this.mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

			// Key 5 is "Not Applicable", the value the StatusInfo description in mapComments names
			// for devices where the property doesn't apply.
			this.mapStatusInfo[1] = "Other";
			this.mapStatusInfo[2] = "Unknown";
			this.mapStatusInfo[3] = "Enabled";
			this.mapStatusInfo[4] = "Disabled";
			this.mapStatusInfo[5] = "Not Applicable";

			// These names are the same ones ToList uses as keys. A property added to ToList also
			// needs an entry here, or getComment throws for it.
			this.mapComments["Access"] = "Type of media access available. This property is inherited from CIM_StorageExtent";
			this.mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
			this.mapComments["BlockSize"] = "Size, in bytes, of the blocks that form this storage extent. If unknown or if a block concept is not valid (for example, for aggregate extents, memory or logical disks), enter  1. This property is inherited from CIM_StorageExtent For more information about using uint64 values in scripts, see Scripting in WMI";
			this.mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
			this.mapComments["Compressed"] = "If True , the logical volume exists as a single compressed entity, such as a DoubleSpace volume. If file based compression is supported, such as on NTFS, this property is False";
			this.mapComments["ConfigManagerErrorCode"] = "Windows Configuration Manager error code.";
			this.mapComments["ConfigManagerUserConfig"] = "If True , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
			this.mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified. This property is inherited from CIM_LogicalDevice";
			this.mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
			this.mapComments["DeviceID"] = "Unique identifier of the logical disk from other devices on the system. This property is inherited from CIM_LogicalDevice";
			this.mapComments["DriveType"] = "Numeric value that corresponds to the type of disk drive this logical disk represents.";
			this.mapComments["ErrorCleared"] = "If True , the error reported in LastErrorCode is now cleared. This property is inherited from CIM_LogicalDevice";
			this.mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information on any corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
			this.mapComments["ErrorMethodology"] = "Type of error detection and correction supported by this storage extent. This property is inherited from CIM_StorageExtent";
			this.mapComments["FileSystem"] = "File system on the logical disk. Example: \"NTFS\"";
			this.mapComments["FreeSpace"] = "Space, in bytes, available on the logical disk. This property is inherited from CIM_LogicalDisk For more information about using uint64 values in scripts, see Scripting in WMI";
			this.mapComments["InstallDate"] = "Date and time the object was installed. This property does not require a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
			this.mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
			this.mapComments["MaximumComponentLength"] = "Maximum length of a filename component supported by the Windows drive. A filename component is that portion of a filename between backslashes. The value can be used to indicate that long names are supported by the specified file system. For example, for a FAT file system supporting long names, the function stores the value 255, rather than the previous 8.3 indicator. Long names can also be supported on systems that use the NTFS file system. Example: 255";
			this.mapComments["MediaType"] = "Type of media currently present in the logical drive. This value will be one of the values of the MEDIA_TYPE enumeration defined in Winioctl.h. The value may not be exact for removable drives if currently there is no media in the drive.";
			this.mapComments["Name"] = "Label by which the object is known. When subclassed, this property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
			this.mapComments["NumberOfBlocks"] = "Total number of consecutive blocks, each block the size of the value contained in the BlockSize property, which form this storage extent. Total size of the storage extent can be calculated by multiplying the value of the BlockSize property by the value of this property. If the value of BlockSize is 1, this property is the total size of the storage extent. This property is inherited from CIM_StorageExtent For more information about using uint64 values in scripts, see Scripting in WMI";
			this.mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
			this.mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
			this.mapComments["PowerManagementSupported"] = "If True , the device can be power-managed (can be put into suspend mode, and so on). This property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
			this.mapComments["ProviderName"] = "Network path to the logical device.";
			this.mapComments["Purpose"] = "Free-form string describing the media and its use. This property is inherited from CIM_StorageExtent";
			this.mapComments["QuotasDisabled"] = "Indicates that quota management is not enabled (TRUE) on this system.";
			this.mapComments["QuotasIncomplete"] = "Indicates that the quota management was used but has been disabled ( True ). Incomplete refers to the information left in the file system after quota management was disabled.";
			this.mapComments["QuotasRebuilding"] = "If True , indicates that the file system is in the active process of compiling information and setting the disk up for quota management.";
			this.mapComments["Size"] = "Size of the disk drive. This property is inherited from CIM_LogicalDisk For more information about using uint64 values in scripts, see Scripting in WMI";
			this.mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
			this.mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
			this.mapComments["SupportsDiskQuotas"] = "If True , this volume supports disk quotas.";
			this.mapComments["SupportsFileBasedCompression"] = "If True , the logical disk partition supports file-based compression, such as is the case with the NTFS file system. This property is False when the Compressed property is True";
			this.mapComments["SystemCreationClassName"] = "Value of the scoping computer CreationClassName property. This property is inherited from CIM_LogicalDevice";
			this.mapComments["SystemName"] = "Name of the scoping system. This property is inherited from CIM_LogicalDevice";
			this.mapComments["VolumeDirty"] = "If True , the disk requires ChkDsk to be run at the next restart. This property is only applicable to those instances of logical disk that represent a physical disk in the machine. It is not applicable to mapped logical drives.";
			this.mapComments["VolumeName"] = "Volume name of the logical disk. Constraints: Maximum 32 characters.";
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Field initializers create every Hashtable before this body runs, so initializeMaps can
		/// write into them. The tables are full before any property method or getComment can be
		/// called on the new object.
		/// </summary>
		public LogicalDisk()
		{
			initializeMaps();
			// Set without the Win32_ prefix that getAllProperties passes to getInfo.
			this.win32ClassName = "LogicalDisk";
		}
		#endregion

		#region Properties
		/// <summary>
		/// Reads a Uint16 and hands it to map2String with mapAccess. For example, mapAccess holds
		/// "Read/Write Supported" under key 3.
		/// </summary>
		public string Access()
		{
			return this.map2String(this.getAsUint16("Access"), this.getMap("Access"));
		}	//	Access
		/// <summary>
		/// Uses the same Uint16 read with mapAvailability, whose keys run from 1 to 17.
		/// </summary>
		public string Availability()
		{
			return this.map2String(this.getAsUint16("Availability"), this.getMap("Availability"));
		}	//	Availability
		/// <summary>
		/// Calls getAsUint64 twice, once for the raw number and once for getCapacidade. The result
		/// is the raw text, then " in bytes (", then the getCapacidade text, then ")".
		/// </summary>
		public string BlockSize()
		{
			// Conversao de Capacidade em formato amigavel
			return this.wmi2String(this.getAsUint64("BlockSize")) + " in bytes (" + this.getCapacidade(this.getAsUint64("BlockSize")) + ")";
		}	//	BlockSize
		/// <summary>
		/// Plain text properties like this one go through wmi2String with no code table.
		/// </summary>
		public string Caption()
		{
			return this.wmi2String(this.getAsString("Caption"));
		}	//	Caption
		/// <summary>
		/// The getAsBoolean result is handed straight to wmi2String, the same as for the other flag
		/// properties below.
		/// </summary>
		public string Compressed()
		{
			return this.wmi2String(this.getAsBoolean("Compressed"));
		}	//	Compressed
		/// <summary>
		/// Read as Uint32 and paired with mapConfigManagerErrorCode. For example, 22 matches
		/// "Device is disabled.".
		/// </summary>
		public string ConfigManagerErrorCode()
		{
			return this.map2String(this.getAsUint32("ConfigManagerErrorCode"), this.getMap("ConfigManagerErrorCode"));
		}	//	ConfigManagerErrorCode
		public string ConfigManagerUserConfig()
		{
			return this.wmi2String(this.getAsBoolean("ConfigManagerUserConfig"));
		}	//	ConfigManagerUserConfig
		public string CreationClassName()
		{
			return this.wmi2String(this.getAsString("CreationClassName"));
		}	//	CreationClassName
		public string Description()
		{
			return this.wmi2String(this.getAsString("Description"));
		}	//	Description
		public string DeviceID()
		{
			return this.wmi2String(this.getAsString("DeviceID"));
		}	//	DeviceID
		/// <summary>
		/// Read as Uint32. For example, a value of 5 matches "Compact Disc" in mapDriveType.
		/// </summary>
		public string DriveType()
		{
			return this.map2String(this.getAsUint32("DriveType"), this.getMap("DriveType"));
		}	//	DriveType
		public string ErrorCleared()
		{
			return this.wmi2String(this.getAsBoolean("ErrorCleared"));
		}	//	ErrorCleared
		public string ErrorDescription()
		{
			return this.wmi2String(this.getAsString("ErrorDescription"));
		}	//	ErrorDescription
		public string ErrorMethodology()
		{
			return this.wmi2String(this.getAsString("ErrorMethodology"));
		}	//	ErrorMethodology
		public string FileSystem()
		{
			return this.wmi2String(this.getAsString("FileSystem"));
		}	//	FileSystem
		/// <summary>
		/// Uses the same shape as BlockSize. The value is fetched twice, so the number and the text
		/// in parentheses come from two separate calls.
		/// </summary>
		public string FreeSpace()
		{
			// Conversao de Capacidade em formato amigavel
			return this.wmi2String(this.getAsUint64("FreeSpace")) + " in bytes (" + this.getCapacidade(this.getAsUint64("FreeSpace")) + ")";
		}	//	FreeSpace
		/// <summary>
		/// Read through getAsDatetime rather than getAsString before formatting.
		/// </summary>
		public string InstallDate()
		{
			return this.wmi2String(this.getAsDatetime("InstallDate"));
		}	//	InstallDate
		/// <summary>
		/// A numeric code with no table, so it reaches wmi2String as a plain Uint32 rather than
		/// through map2String.
		/// </summary>
		public string LastErrorCode()
		{
			return this.wmi2String(this.getAsUint32("LastErrorCode"));
		}	//	LastErrorCode
		public string MaximumComponentLength()
		{
			return this.wmi2String(this.getAsUint32("MaximumComponentLength"));
		}	//	MaximumComponentLength
		/// <summary>
		/// Read as Uint32 and paired with mapMediaType. For example, 12 matches "Fixed hard disk
		/// media".
		/// </summary>
		public string MediaType()
		{
			return this.map2String(this.getAsUint32("MediaType"), this.getMap("MediaType"));
		}	//	MediaType
		public string Name()
		{
			return this.wmi2String(this.getAsString("Name"));
		}	//	Name
		/// <summary>
		/// Read as Uint64 like Size, but formatted without the getCapacidade text in parentheses.
		/// </summary>
		public string NumberOfBlocks()
		{
			return this.wmi2String(this.getAsUint64("NumberOfBlocks"));
		}	//	NumberOfBlocks
		public string PNPDeviceID()
		{
			return this.wmi2String(this.getAsString("PNPDeviceID"));
		}	//	PNPDeviceID
		/// <summary>
		/// The only property read as an array (getAsArrayUint16), so map2String receives the whole
		/// array together with mapPowerManagementCapabilities.
		/// </summary>
		public string PowerManagementCapabilities()
		{
			return this.map2String(this.getAsArrayUint16("PowerManagementCapabilities"), this.getMap("PowerManagementCapabilities"));
		}	//	PowerManagementCapabilities
		public string PowerManagementSupported()
		{
			return this.wmi2String(this.getAsBoolean("PowerManagementSupported"));
		}	//	PowerManagementSupported
		public string ProviderName()
		{
			return this.wmi2String(this.getAsString("ProviderName"));
		}	//	ProviderName
		public string Purpose()
		{
			return this.wmi2String(this.getAsString("Purpose"));
		}	//	Purpose
		public string QuotasDisabled()
		{
			return this.wmi2String(this.getAsBoolean("QuotasDisabled"));
		}	//	QuotasDisabled
		public string QuotasIncomplete()
		{
			return this.wmi2String(this.getAsBoolean("QuotasIncomplete"));
		}	//	QuotasIncomplete
		public string QuotasRebuilding()
		{
			return this.wmi2String(this.getAsBoolean("QuotasRebuilding"));
		}	//	QuotasRebuilding
		/// <summary>
		/// Uses the same two-read format as BlockSize and FreeSpace: raw bytes, then the
		/// getCapacidade text in parentheses.
		/// </summary>
		public string Size()
		{
			// Conversao de Capacidade em formato amigavel
			return this.wmi2String(this.getAsUint64("Size")) + " in bytes (" + this.getCapacidade(this.getAsUint64("Size")) + ")";
		}	//	Size
		public string Status()
		{
			return this.wmi2String(this.getAsString("Status"));
		}	//	Status
		/// <summary>
		/// Read as Uint16 and paired with mapStatusInfo, which has no entry for 0.
		/// </summary>
		public string StatusInfo()
		{
			return this.map2String(this.getAsUint16("StatusInfo"), this.getMap("StatusInfo"));
		}	//	StatusInfo
		public string SupportsDiskQuotas()
		{
			return this.wmi2String(this.getAsBoolean("SupportsDiskQuotas"));
		}	//	SupportsDiskQuotas
		public string SupportsFileBasedCompression()
		{
			return this.wmi2String(this.getAsBoolean("SupportsFileBasedCompression"));
		}	//	SupportsFileBasedCompression
		public string SystemCreationClassName()
		{
			return this.wmi2String(this.getAsString("SystemCreationClassName"));
		}	//	SystemCreationClassName
		public string SystemName()
		{
			return this.wmi2String(this.getAsString("SystemName"));
		}	//	SystemName
		public string VolumeDirty()
		{
			return this.wmi2String(this.getAsBoolean("VolumeDirty"));
		}	//	VolumeDirty
		public string VolumeName()
		{
			return this.wmi2String(this.getAsString("VolumeName"));
		}	//	VolumeName
		#endregion

		#region Object Interface
		/// <summary>
		/// Adds one entry per property method, in the order shown, to the mapObjects field and
		/// returns that same Hashtable. A later ToList on this object therefore clears and refills
		/// the table a caller already holds. If a property method throws, the table keeps only the
		/// entries added before it.
		/// </summary>
		public override Hashtable ToList()
		{
			// Clearing first keeps entries from an earlier ToList call out of this result.
			this.mapObjects.Clear();
			this.addToHashtable("Access", this.Access());
			this.addToHashtable("Availability", this.Availability());
			this.addToHashtable("BlockSize", this.BlockSize());
			this.addToHashtable("Caption", this.Caption());
			this.addToHashtable("Compressed", this.Compressed());
			this.addToHashtable("ConfigManagerErrorCode", this.ConfigManagerErrorCode());
			this.addToHashtable("ConfigManagerUserConfig", this.ConfigManagerUserConfig());
			this.addToHashtable("CreationClassName", this.CreationClassName());
			this.addToHashtable("Description", this.Description());
			this.addToHashtable("DeviceID", this.DeviceID());
			this.addToHashtable("DriveType", this.DriveType());
			this.addToHashtable("ErrorCleared", this.ErrorCleared());
			this.addToHashtable("ErrorDescription", this.ErrorDescription());
			this.addToHashtable("ErrorMethodology", this.ErrorMethodology());
			this.addToHashtable("FileSystem", this.FileSystem());
			this.addToHashtable("FreeSpace", this.FreeSpace());
			this.addToHashtable("InstallDate", this.InstallDate());
			this.addToHashtable("LastErrorCode", this.LastErrorCode());
			this.addToHashtable("MaximumComponentLength", this.MaximumComponentLength());
			this.addToHashtable("MediaType", this.MediaType());
			this.addToHashtable("Name", this.Name());
			this.addToHashtable("NumberOfBlocks", this.NumberOfBlocks());
			this.addToHashtable("PNPDeviceID", this.PNPDeviceID());
			this.addToHashtable("PowerManagementCapabilities", this.PowerManagementCapabilities());
			this.addToHashtable("PowerManagementSupported", this.PowerManagementSupported());
			this.addToHashtable("ProviderName", this.ProviderName());
			this.addToHashtable("Purpose", this.Purpose());
			this.addToHashtable("QuotasDisabled", this.QuotasDisabled());
			this.addToHashtable("QuotasIncomplete", this.QuotasIncomplete());
			this.addToHashtable("QuotasRebuilding", this.QuotasRebuilding());
			this.addToHashtable("Size", this.Size());
			this.addToHashtable("Status", this.Status());
			this.addToHashtable("StatusInfo", this.StatusInfo());
			this.addToHashtable("SupportsDiskQuotas", this.SupportsDiskQuotas());
			this.addToHashtable("SupportsFileBasedCompression", this.SupportsFileBasedCompression());
			this.addToHashtable("SystemCreationClassName", this.SystemCreationClassName());
			this.addToHashtable("SystemName", this.SystemName());
			this.addToHashtable("VolumeDirty", this.VolumeDirty());
			this.addToHashtable("VolumeName", this.VolumeName());

			return this.mapObjects;
		}	//	ToList()
		/// <summary>
		/// The signature matches the ObjectReady event of ManagementOperationObserver, which passes
		/// one WMI object per event in NewObject. Each object is stored under an ID of "L" plus
		/// count, incremented after use: with count at 0 the first object becomes "L0" and count
		/// moves to 1, so the next one becomes "L1".
		/// </summary>
		public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
		{
			// count isn't reset here, so IDs keep rising across events on the same object.
			string moID = String.Format("L{0}", count++);
			this.addMoToMapLine(moID, obj.NewObject);
		}	//	MontaMapObjects
		#endregion
	}	//	public class LogicalDisk
	#endregion

	#region Win32_LogicalProgramGroup
	/// <summary>
	/// Follows the same pattern for Win32_LogicalProgramGroup. Every property is text or a date, so
	/// the class keeps only descriptions and no code tables.
	/// </summary>
	public class LogicalProgramGroup : WMIBase
	{
		#region private global variables
		/// <summary>
		/// Holds the six property names ToList writes, so getComment accepts every key in ToList's
		/// result.
		/// </summary>
		private Hashtable mapComments = new Hashtable();
		#endregion

		#region Public methods
		/// <summary>
		/// Passes the Win32_-prefixed class name, while the constructor stores the name without the
		/// prefix.
		/// </summary>
		public override void getAllProperties(string sComputer)
		{
			this.getInfo("Win32_LogicalProgramGroup", this.getHostAddresses(sComputer));
		}
		/// <summary>
		/// Throws NullReferenceException for any key not entered in initializeMaps, because the
		/// indexer returns null.
		/// </summary>
		public override string getComment(string key)
		{
			return mapComments[key].ToString();
		}
		/// <summary>
		/// With no cases in the switch, every name falls through to null.
		/// </summary>
		private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
            }
            return null;
        }
		/// <summary>
		/// Fills only descriptions, one per property method, through the replacing indexer.
		/// </summary>
		public void initializeMaps()
		{
			this.mapComments["Caption"] = "Short description of the object.";
			this.mapComments["Description"] = "Description of the object.";
			this.mapComments["GroupName"] = "Name of the Windows program group. Program groups are implemented as file folders in Win32. Example: \"Accessories\\System Tools\"";
			this.mapComments["InstallDate"] = "Date the object is installed. This property does not need a value to indicate that the object is installed.";
			this.mapComments["Name"] = "User-assigned name followed by the group name. Program groups are implemented as file folders in Win32. Example: \"All Users:Accessories\\System Tools\"";
			this.mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
		}
		#endregion

		#region Constructors
		/// <summary>
		/// The description table exists from its field initializer, so initializeMaps can fill it
		/// before the class name is set.
		/// </summary>
		public LogicalProgramGroup()
		{
			initializeMaps();
			this.win32ClassName = "LogicalProgramGroup";
		}
		#endregion

		#region Properties
		public string Caption()
		{
			return this.wmi2String(this.getAsString("Caption"));
		}	//	Caption
		public string Description()
		{
			return this.wmi2String(this.getAsString("Description"));
		}	//	Description
		public string GroupName()
		{
			return this.wmi2String(this.getAsString("GroupName"));
		}	//	GroupName
		/// <summary>
		/// Uses getAsDatetime like the disk class, before formatting with wmi2String.
		/// </summary>
		public string InstallDate()
		{
			return this.wmi2String(this.getAsDatetime("InstallDate"));
		}	//	InstallDate
		public string Name()
		{
			return this.wmi2String(this.getAsString("Name"));
		}	//	Name
		public string Status()
		{
			return this.wmi2String(this.getAsString("Status"));
		}	//	Status
		#endregion

		#region Object Interface
		/// <summary>
		/// Rebuilds the shared mapObjects from the six property methods and returns the field
		/// itself, which the next call clears again.
		/// </summary>
		public override Hashtable ToList()
		{
			this.mapObjects.Clear();
			this.addToHashtable("Caption", this.Caption());
			this.addToHashtable("Description", this.Description());
			this.addToHashtable("GroupName", this.GroupName());
			this.addToHashtable("InstallDate", this.InstallDate());
			this.addToHashtable("Name", this.Name());
			this.addToHashtable("Status", this.Status());

			return this.mapObjects;
		}	//	ToList()
		/// <summary>
		/// Uses the same "L" prefix and count-based numbering as LogicalDisk. For example, three
		/// objects in a row get "L0", "L1" and "L2" if count starts at 0.
		/// </summary>
		public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
		{
			string moID = String.Format("L{0}", count++);
			this.addMoToMapLine(moID, obj.NewObject);
		}	//	MontaMapObjects
		#endregion
	}	//	public class LogicalProgramGroup
	#endregion

	#region Win32_LogicalProgramGroupItem
	/// <summary>
	/// Handles Win32_LogicalProgramGroupItem with four text and date properties and, like
	/// LogicalProgramGroup, no code tables.
	/// </summary>
	public class LogicalProgramGroupItem : WMIBase
	{
		#region private global variables
		/// <summary>
		/// Holds exactly the four names ToList writes, so every key in ToList's result has a
		/// description.
		/// </summary>
		private Hashtable mapComments = new Hashtable();
		#endregion

		#region Public methods
		public override void getAllProperties(string sComputer)
		{
			// getHostAddresses resolves sComputer before the query, as in the other two classes.
			this.getInfo("Win32_LogicalProgramGroupItem", this.getHostAddresses(sComputer));
		}
		/// <summary>
		/// Keys other than Caption, Description, InstallDate and Name make the indexer return null,
		/// and ToString then throws.
		/// </summary>
		public override string getComment(string key)
		{
			return mapComments[key].ToString();
		}
		/// <summary>
		/// The switch is empty, so the result is null for every name.
		/// </summary>
		private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
            }
            return null;
        }
		public void initializeMaps()
		{
			this.mapComments["Caption"] = "Short description of the object.";
			this.mapComments["Description"] = "Description of the object.";
			this.mapComments["InstallDate"] = "Date object was installed. This property does not need a value to indicate that the object is installed.";
			this.mapComments["Name"] = "Instance within a computer system. Program groups are implemented as file folders in Win32. Full path names should be provided. Example: \"f:\\WINNT\\Profiles\\ someone .000\\ Start Menu\\Programs\\Accessories\\WordPad.Lnk\"";
		}
		#endregion

		#region Constructors
		/// <summary>
		/// initializeMaps runs first, so getComment works as soon as the object exists.
		/// </summary>
		public LogicalProgramGroupItem()
		{
			initializeMaps();
			this.win32ClassName = "LogicalProgramGroupItem";
		}
		#endregion

		#region Properties
		public string Caption()
		{
			return this.wmi2String(this.getAsString("Caption"));
		}	//	Caption
		public string Description()
		{
			return this.wmi2String(this.getAsString("Description"));
		}	//	Description
		public string InstallDate()
		{
			return this.wmi2String(this.getAsDatetime("InstallDate"));
		}	//	InstallDate
		public string Name()
		{
			return this.wmi2String(this.getAsString("Name"));
		}	//	Name
		#endregion

		#region Object Interface
		/// <summary>
		/// Clears and refills the shared mapObjects with the four properties, then returns the same
		/// table instance.
		/// </summary>
		public override Hashtable ToList()
		{
			this.mapObjects.Clear();
			this.addToHashtable("Caption", this.Caption());
			this.addToHashtable("Description", this.Description());
			this.addToHashtable("InstallDate", this.InstallDate());
			this.addToHashtable("Name", this.Name());

			return this.mapObjects;
		}	//	ToList()
		/// <summary>
		/// Fits the ObjectReady handler shape and numbers objects as "L" plus count,
		/// post-incremented after each one.
		/// </summary>
		public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
		{
			string moID = String.Format("L{0}", count++);
			this.addMoToMapLine(moID, obj.NewObject);
		}	//	MontaMapObjects
		#endregion
	}	//	public class LogicalProgramGroupItem
	#endregion
}	//	WmiWin32Class
