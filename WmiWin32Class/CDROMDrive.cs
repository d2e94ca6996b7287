/*
 * Reads the Win32_CDROMDrive WMI class for a given computer and turns each of its properties into
 * display text. getAllProperties hands the class name and host addresses to getInfo. Each property
 * accessor then reads one value with a typed getAs… helper and formats it. Plain values go
 * straight to wmi2String; numeric codes are translated through one of the lookup tables that
 * initializeMaps fills. ToList rebuilds the shared mapObjects table from every accessor, and
 * getComment returns the explanatory text for a property name. The constructor fills all tables,
 * so they are ready before any accessor or getComment call.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Every instance holds its own copies of the seven lookup tables, because they are instance
    /// fields created and filled per object.
    /// </summary>
    public class CDROMDrive : WMIBase
    {
        /// <summary>
        /// Uses the literal WMI class name "Win32_CDROMDrive" rather than the win32ClassName field
        /// set in the constructor, which holds "CDROMDrive"; changing one does not change the
        /// other.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            // The computer name goes through getHostAddresses first, so getInfo receives that
            // result rather than sComputer itself.
            getInfo("Win32_CDROMDrive", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Returns the explanatory text stored under an exact WMI property name in the last block
        /// of initializeMaps.
        /// </summary>
        public override string getComment(string key)
        {
            // The Hashtable indexer yields null for a key that was never stored, so an unlisted
            // name makes ToString throw NullReferenceException instead of returning text. Lookups
            // are case-sensitive: "deviceid" fails where "DeviceID" works.
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Chooses the code-to-text table for a property. Only the six properties whose values are
        /// numeric codes with fixed meanings have one.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                // The case labels are the exact names the accessors pass, so each coded accessor
                // gets the table named after its own property.
                case "Availability": return mapAvailability;
                case "Capabilities": return mapCapabilities;
                case "ConfigManagerErrorCode": return mapConfigManagerErrorCode;
                case "FileSystemFlagsEx": return mapFileSystemFlagsEx;
                case "PowerManagementCapabilities": return mapPowerManagementCapabilities;
                case "StatusInfo": return mapStatusInfo;
                // Any other name, including one that differs only in case, gets null. The
                // accessors pass only the six names above, so null arises only if a new accessor
                // uses an unlisted name.
                default: return null;
            }
        }

        /// <summary>
        /// Keyed by boxed int codes 1 to 17; there is no entry for 0.
        /// </summary>
        private Hashtable mapAvailability = new Hashtable();
        private Hashtable mapCapabilities = new Hashtable();
        /// <summary>
        /// Keyed by the contiguous error codes 0 to 31, where 0 is the healthy state.
        /// </summary>
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// Keyed by single-bit values rather than consecutive codes, because a FileSystemFlagsEx
        /// value combines several flags.
        /// </summary>
        private Hashtable mapFileSystemFlagsEx = new Hashtable();
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        private Hashtable mapStatusInfo = new Hashtable();
        /// <summary>
        /// Unlike the other tables, keyed by property-name strings. It holds explanatory text, not
        /// value translations, and only getComment reads it.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Calling this again is harmless: each assignment through the Hashtable indexer replaces
        /// an existing entry, so a second call leaves the same contents instead of throwing as Add
        /// would on a duplicate key. The constructor already calls it once.
        /// </summary>
        public void initializeMaps()
        {
            // Availability codes run from 1 through 17 with no gap and no 0 entry, so a code
            // outside that range has no text in this table.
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

            // Capabilities codes start at 0, unlike Availability. The property is an array, so one
            // device can report several codes at once, for example 3, 7 and 9, as the Capabilities
            // description further down illustrates.
            mapCapabilities[0] = "Unknown";
            mapCapabilities[1] = "Other";
            mapCapabilities[2] = "Sequential Access";
            mapCapabilities[3] = "Random Access";
            mapCapabilities[4] = "Supports Writing";
            mapCapabilities[5] = "Encryption";
            mapCapabilities[6] = "Compression";
            mapCapabilities[7] = "Supports Removable Media";
            mapCapabilities[8] = "Manual Cleaning";
            mapCapabilities[9] = "Automatic Cleaning";
            mapCapabilities[10] = "SMART Notification";
            mapCapabilities[11] = "Supports Dual-Sided Media";
            mapCapabilities[12] = "Predismount Eject Not Required";

            // The codes 0 through 31 are contiguous. Entries 25 and 26 share the same text, so two
            // different codes can display identically.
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

            // Each key is one bit: 1, 2, 4 up to 256, then 16384 (1 << 14) up to 524288 (1 << 19).
            // A combined value such as 6 = 2 + 4 holds the case-preservation and Unicode bits.
            // Bits 512 through 8192 have no entry. This table goes to flags2String rather than
            // map2String.
            mapFileSystemFlagsEx[1] = "The file system supports case-sensitive file names.";
            mapFileSystemFlagsEx[2] = "The file system preserves the case of file names when it places a name on a disk.";
            mapFileSystemFlagsEx[4] = "The file system supports Unicode in file names as they appear on the disk.";
            mapFileSystemFlagsEx[8] = "The file system preserves and enforces access control lists (ACLs). For example, the NTFS file system preserves and enforces ACLs and the FAT file system does not.";
            mapFileSystemFlagsEx[16] = "The file system supports file-based compression.";
            mapFileSystemFlagsEx[32] = "The file system supports disk quotas.";
            mapFileSystemFlagsEx[64] = "The file system supports spare files.";
            mapFileSystemFlagsEx[128] = "The file system supports reparse points.";
            mapFileSystemFlagsEx[256] = "The file system supports the remote storage of files.";
            mapFileSystemFlagsEx[16384] = "The file system supports file names that are longer than eight characters.";
            mapFileSystemFlagsEx[32768] = "The specified disk volume is a compressed volume, for example, a DougbleSpace volume.";
            // This entry is inserted ahead of 65536 through 262144. Hashtable keeps no insertion
            // order, so the line order here has no effect on lookups.
            mapFileSystemFlagsEx[524288] = "The specified volume is read-only.";
            mapFileSystemFlagsEx[65536] = "The file system supports object identifiers.";
            mapFileSystemFlagsEx[131072] = "The file system supports the Encrypted File System (EFS).";
            mapFileSystemFlagsEx[262144] = "The file system supports named streams.Example: 0";

            // Codes 0 through 7. As with Capabilities, PowerManagementCapabilities is read as an
            // array, so several codes may apply together.
            mapPowerManagementCapabilities[0] = "Unknown";
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // Only codes 1 through 5. According to the StatusInfo description below, 5 marks a
            // device to which the property does not apply.
            mapStatusInfo[1] = "Other";
            mapStatusInfo[2] = "Unknown";
            mapStatusInfo[3] = "Enabled";
            mapStatusInfo[4] = "Disabled";
            mapStatusInfo[5] = "Not Applicable";

            // These keys must match the names that ToList writes, because getComment looks them up
            // verbatim. There is one entry for each of the 48 keys ToList produces, so getComment
            // succeeds for any key found in a ToList result.
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["Capabilities"] = "Array of capabilities of the media access device. For example, the device may support random access (3), removable media (7), and automatic cleaning (9). This property is inherited from CIM_MediaAccessDevice";
            mapComments["CapabilityDescriptions"] = "Array of more detailed explanations for any of the access device features indicated in the Capabilities array. Each entry of this array is related to the entry in the Capabilities array that is located at the same index. This property is inherited from CIM_MediaAccessDevice";
            mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
            mapComments["CompressionMethod"] = "Algorithm or tool used by the device to support compression. If it is not possible or not desired to describe the compression scheme (perhaps because it is not known), use the following words: \"Unknown\" to represent that it is not known whether the device supports compression capabilities; \"Compressed\" to represent that the device supports compression capabilities but either its compression scheme is not known or not disclosed; and \"Not Compressed\" to represent that the device does not support compression capabilities. This property is inherited from CIM_MediaAccessDevice";
            mapComments["ConfigManagerErrorCode"] = "Windows Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If True , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class that appears in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be  identified uniquely. This property is inherited from CIM_LogicalDevice";
            mapComments["DefaultBlockSize"] = "Default block size, in bytes, for this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Unique identifier for a CD-ROM drive. This property is inherited from CIM_LogicalDevice";
            mapComments["Drive"] = "Drive letter of the CD-ROM drive. Example: \"d:\\\"";
            mapComments["DriveIntegrity"] = "If True , files can be accurately read from the CD device. This is achieved by reading a block of data twice and comparing the data against itself.";
            mapComments["ErrorCleared"] = "If True , the error reported in LastErrorCode is now cleared.";
            mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information about  corrective actions that can be taken.";
            mapComments["ErrorMethodology"] = "Type of error detection and correction supported by this device. This property is inherited from CIM_MediaAccessDevice";
            mapComments["FileSystemFlags"] = "This property is obsolete. In place of this property, use FileSystemFlagsEx";
            mapComments["FileSystemFlagsEx"] = "File system flags associated with the Windows CD-ROM drive. This parameter can be any combination of flags, but FS_FILE_COMPRESSION and FS_VOL_IS_COMPRESSED are mutually exclusive.";
            mapComments["Id"] = "Drive letter that uniquely identifies this CD-ROM drive. Example: \"d:\\\"";
            mapComments["InstallDate"] = "Date and time the object is installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device.";
            mapComments["Manufacturer"] = "Manufacturer of the Windows CD-ROM drive. Example: \"PLEXTOR\"";
            mapComments["MaxBlockSize"] = "Maximum block size, in bytes, for media accessed by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["MaximumComponentLength"] = "Maximum length of a filename component supported by the Windows CD-ROM drive. A file name component the portion of a file name between backslashes. The value can be used to indicate that long names are supported by the specified file system. For example, for a FAT file system supporting long names, the function stores the value 255, rather than the previous 8.3 indicator. Long names can also be supported on systems that use the NTFS file system. Example: 255";
            mapComments["MaxMediaSize"] = "Maximum size, in kilobytes, of media supported by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["MediaLoaded"] = "If True , a CD-ROM is in the drive.";
            mapComments["MediaType"] = "Type of media that can be used or accessed by this device.  Possible values are: CdRomOnly CdRomWrite DVDRomOnly DVDRomWrite Windows Server\u00A02003 and Windows\u00A0XP: Possible values are: Random Access Supports Writing Removable Media CD-ROM";
            mapComments["MfrAssignedRevisionLevel"] = "Firmware revision level that is assigned by the manufacturer. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["MinBlockSize"] = "Minimum block size, in bytes, for media accessed by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Name"] = "Label for the object. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["NeedsCleaning"] = "If True , the media access device needs cleaning. Whether manual or automatic cleaning is possible is indicated in the Capabilities property. This property is inherited from CIM_MediaAccessDevice";
            mapComments["NumberOfMediaSupported"] = "Maximum number of media that can be supported or inserted, when the media access device supports multiple individual media. This property is inherited from CIM_MediaAccessDevice";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If True , the device can be power-managed, which means that it can be put into suspend mode, and so on. The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
            mapComments["RevisionLevel"] = "Firmware revision level of the Windows CD-ROM drive.";
            mapComments["SCSIBus"] = "SCSI bus number for the disk drive. Example: 0";
            mapComments["SCSILogicalUnit"] = "SCSI logical unit number (LUN) of the disk drive. The LUN is used to designate which SCSI controller is being accessed in a system with more than one controller being used. The SCSI device identifier is similar, but is the designation for multiple devices on one controller. Example: 0";
            mapComments["SCSIPort"] = "SCSI port number of the disk drive. Example: 1";
            mapComments["SCSITargetId"] = "SCSI identifier number of the Windows CD-ROM drive. Example: 0";
            mapComments["SerialNumber"] = "Number supplied by the manufacturer that identifies the physical media.  Example: WD-WM3493798728. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["Size"] = "Size of the disk drive. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property.";
            mapComments["SystemName"] = "Name of the scoping system.";
            mapComments["TransferRate"] = "(KiloBytes per Second) Transfer rate of the CD-ROM drive. A value of -1 indicates that the rate cannot be determined. When this happens,   the CD is not in the drive.";
            mapComments["VolumeName"] = "Volume name of the Windows CD-ROM drive.";
        }

        /// <summary>
        /// base() runs first, then the tables are filled. The accessors and getComment depend on
        /// filled tables, so the initializeMaps call has to stay in the constructor.
        /// </summary>
        public CDROMDrive()
            : base()
        {
            initializeMaps();
            win32ClassName = "CDROMDrive";
        }

        /// <summary>
        /// Pattern for coded properties: read the raw number with the getter for its WMI type
        /// (uint16 here), then hand it to map2String together with the table from getMap. The
        /// displayed text therefore depends on the entries in mapAvailability.
        /// </summary>
        public String Availability() { return map2String(getAsUint16("Availability"), getMap("Availability")); }
        /// <summary>
        /// Reads an array of uint16 codes instead of a single value and passes the whole array,
        /// together with mapCapabilities, to map2String.
        /// </summary>
        public String Capabilities() { return map2String(getAsArrayUint16("Capabilities"), getMap("Capabilities")); }
        /// <summary>
        /// Plain properties skip any table, and the typed value goes straight to wmi2String. The
        /// entries of CapabilityDescriptions pair index by index with the Capabilities array.
        /// </summary>
        public String CapabilityDescriptions() { return wmi2String(getAsArrayString("CapabilityDescriptions")); }
        public String Caption() { return wmi2String(getAsString("Caption")); }
        public String CompressionMethod() { return wmi2String(getAsString("CompressionMethod")); }
        /// <summary>
        /// The getter is chosen per property's WMI type: uint32 here, uint16 for Availability and
        /// StatusInfo.
        /// </summary>
        public String ConfigManagerErrorCode() { return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode")); }
        public String ConfigManagerUserConfig() { return wmi2String(getAsBoolean("ConfigManagerUserConfig")); }
        public String CreationClassName() { return wmi2String(getAsString("CreationClassName")); }
        /// <summary>
        /// Reads the property twice, once for the raw text and once for getCapacidade, and joins
        /// the two as "&lt;raw&gt; in bytes (&lt;getCapacidade result&gt;)".
        /// </summary>
        public String DefaultBlockSize() { return wmi2String(getAsUint64("DefaultBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("DefaultBlockSize")) + ")"; }
        public String Description() { return wmi2String(getAsString("Description")); }
        public String DeviceID() { return wmi2String(getAsString("DeviceID")); }
        public String Drive() { return wmi2String(getAsString("Drive")); }
        public String DriveIntegrity() { return wmi2String(getAsBoolean("DriveIntegrity")); }
        public String ErrorCleared() { return wmi2String(getAsBoolean("ErrorCleared")); }
        public String ErrorDescription() { return wmi2String(getAsString("ErrorDescription")); }
        public String ErrorMethodology() { return wmi2String(getAsString("ErrorMethodology")); }
        /// <summary>
        /// Left as a raw uint16 with no table; the decoded flags come from FileSystemFlagsEx below.
        /// </summary>
        public String FileSystemFlags() { return wmi2String(getAsUint16("FileSystemFlags")); }
        /// <summary>
        /// Uses flags2String rather than map2String, matching the bit-keyed table built in
        /// initializeMaps, because the value can hold several flags at once.
        /// </summary>
        public String FileSystemFlagsEx() { return flags2String(getAsUint32("FileSystemFlagsEx"), getMap("FileSystemFlagsEx")); }
        public String Id() { return wmi2String(getAsString("Id")); }
        /// <summary>
        /// Goes through getAsDatetime instead of getAsString, so the text comes from the converted
        /// date value.
        /// </summary>
        public String InstallDate() { return wmi2String(getAsDatetime("InstallDate")); }
        public String LastErrorCode() { return wmi2String(getAsUint32("LastErrorCode")); }
        public String Manufacturer() { return wmi2String(getAsString("Manufacturer")); }
        public String MaxBlockSize() { return wmi2String(getAsUint64("MaxBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("MaxBlockSize")) + ")"; }
        public String MaximumComponentLength() { return wmi2String(getAsUint32("MaximumComponentLength")); }
        /// <summary>
        /// MaxMediaSize is in kilobytes, so the value is multiplied by 1024 before getCapacidade,
        /// which receives byte counts in the block-size accessors. For example, 700 becomes 716800.
        /// The raw kilobyte figure is printed first.
        /// </summary>
        public String MaxMediaSize() { return wmi2String(getAsUint64("MaxMediaSize")) + "in kilobytes (" + getCapacidade(getAsUint64("MaxMediaSize") * 1024) + ")"; }
        public String MediaLoaded() { return wmi2String(getAsBoolean("MediaLoaded")); }
        public String MediaType() { return wmi2String(getAsString("MediaType")); }
        public String MfrAssignedRevisionLevel() { return wmi2String(getAsString("MfrAssignedRevisionLevel")); }
        public String MinBlockSize() { return wmi2String(getAsUint64("MinBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("MinBlockSize")) + ")"; }
        public String Name() { return wmi2String(getAsString("Name")); }
        public String NeedsCleaning() { return wmi2String(getAsBoolean("NeedsCleaning")); }
        public String NumberOfMediaSupported() { return wmi2String(getAsUint32("NumberOfMediaSupported")); }
        public String PNPDeviceID() { return wmi2String(getAsString("PNPDeviceID")); }
        /// <summary>
        /// Same array handling as Capabilities, with mapPowerManagementCapabilities as the table.
        /// </summary>
        public String PowerManagementCapabilities() { return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities")); }
        public String PowerManagementSupported() { return wmi2String(getAsBoolean("PowerManagementSupported")); }
        public String RevisionLevel() { return wmi2String(getAsString("RevisionLevel")); }
        public String SCSIBus() { return wmi2String(getAsUint32("SCSIBus")); }
        public String SCSILogicalUnit() { return wmi2String(getAsUint16("SCSILogicalUnit")); }
        public String SCSIPort() { return wmi2String(getAsUint16("SCSIPort")); }
        public String SCSITargetId() { return wmi2String(getAsUint16("SCSITargetId")); }
        public String SerialNumber() { return wmi2String(getAsString("SerialNumber")); }
        public String Size() { return wmi2String(getAsUint64("Size")); }
        public String Status() { return wmi2String(getAsString("Status")); }
        public String StatusInfo() { return map2String(getAsUint16("StatusInfo"), getMap("StatusInfo")); }
        public String SystemCreationClassName() { return wmi2String(getAsString("SystemCreationClassName")); }
        public String SystemName() { return wmi2String(getAsString("SystemName")); }
        /// <summary>
        /// A real64 read with getAsReal64. According to its description in mapComments, -1 marks a
        /// rate that could not be determined; this line has no special case for it.
        /// </summary>
        public String TransferRate() { return wmi2String(getAsReal64("TransferRate")); }
        public String VolumeName() { return wmi2String(getAsString("VolumeName")); }

        /// <summary>
        /// Rebuilds the shared mapObjects table and returns that same table object rather than a
        /// copy. A caller holding an earlier result therefore sees it cleared and refilled on the
        /// next call.
        /// </summary>
        public override Hashtable ToList()
        {
            // Clearing first keeps entries from a previous call out of the result. Every accessor
            // then runs once, in declaration order, under its own property name, so each call
            // re-reads and re-formats all 48 properties.
            mapObjects.Clear();
            addToHashtable("Availability", Availability());
            addToHashtable("Capabilities", Capabilities());
            addToHashtable("CapabilityDescriptions", CapabilityDescriptions());
            addToHashtable("Caption", Caption());
            addToHashtable("CompressionMethod", CompressionMethod());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("DefaultBlockSize", DefaultBlockSize());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("Drive", Drive());
            addToHashtable("DriveIntegrity", DriveIntegrity());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ErrorMethodology", ErrorMethodology());
            addToHashtable("FileSystemFlags", FileSystemFlags());
            addToHashtable("FileSystemFlagsEx", FileSystemFlagsEx());
            addToHashtable("Id", Id());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("MaxBlockSize", MaxBlockSize());
            addToHashtable("MaximumComponentLength", MaximumComponentLength());
            addToHashtable("MaxMediaSize", MaxMediaSize());
            addToHashtable("MediaLoaded", MediaLoaded());
            addToHashtable("MediaType", MediaType());
            addToHashtable("MfrAssignedRevisionLevel", MfrAssignedRevisionLevel());
            addToHashtable("MinBlockSize", MinBlockSize());
            addToHashtable("Name", Name());
            addToHashtable("NeedsCleaning", NeedsCleaning());
            addToHashtable("NumberOfMediaSupported", NumberOfMediaSupported());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("RevisionLevel", RevisionLevel());
            addToHashtable("SCSIBus", SCSIBus());
            addToHashtable("SCSILogicalUnit", SCSILogicalUnit());
            addToHashtable("SCSIPort", SCSIPort());
            addToHashtable("SCSITargetId", SCSITargetId());
            addToHashtable("SerialNumber", SerialNumber());
            addToHashtable("Size", Size());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            addToHashtable("TransferRate", TransferRate());
            addToHashtable("VolumeName", VolumeName());

            return this.mapObjects;
        }

        /// <summary>
        /// The parameters match the System.Management ObjectReady event, which is raised once per
        /// object an asynchronous query returns. Subscribed to that event, this method therefore
        /// runs once per arriving management object.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // count is post-incremented: if it is 3, the key is "L3" and count becomes 4.
            // Successive objects get distinct keys as long as count is not reset.
            string s = string.Format("L{0}", count++);
            // obj.NewObject is the object the event delivered; it goes with its key to
            // addMoToMapLine.
            addMoToMapLine(s, obj.NewObject);
        }
    }
}
