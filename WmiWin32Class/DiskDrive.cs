/*
 * Turns Win32_DiskDrive data from a named computer into display text. getAllProperties starts the
 * WMI query and MontaMapObjects takes each object as the query delivers it. The per-property
 * accessors read the current object through the inherited getAs readers and format the value with
 * wmi2String. Six coded properties are instead decoded through lookup tables that the constructor
 * fills before any query, chosen by name in getMap. ToList gathers all fifty accessor results into
 * the inherited mapObjects table under their WMI names, and getComment returns a stored
 * explanation for any of those names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Runtime.InteropServices;
using System.Security;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Exposes one physical disk from Win32_DiskDrive as readable text; each accessor reads one
    /// property of the current object and returns it as a string, decoding coded values through the
    /// maps below.
    /// </summary>
    public class DiskDrive : WMIBase
    {
        /// <summary>
        /// Each map turns a raw WMI code into a description; the keys are boxed ints or strings, so
        /// the key type must match what the matching getAs call returns or the lookup misses.
        /// </summary>
        private Hashtable mapAvailability = new Hashtable();
        /// <summary>
        /// Filled by initializeMaps with keys 0 to 12. Capabilities() hands this table to
        /// map2String along with the uint16 array, so an element code of 13 or more finds no entry.
        /// </summary>
        private Hashtable mapCapabilities = new Hashtable();
        /// <summary>
        /// The only table keyed by strings, with three entries. It is looked up with the text that
        /// CompressionMethod reads, not with a number.
        /// </summary>
        private Hashtable mapCompressionMethod = new Hashtable();
        /// <summary>
        /// Holds 32 entries. Two codes share one text, so the decoded sentence alone cannot always
        /// tell which code the device reported.
        /// </summary>
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// Eight entries keyed 0 to 7, applied to every element of the PowerManagementCapabilities
        /// array rather than to a single value.
        /// </summary>
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        /// <summary>
        /// Shares its first two texts, Other and Unknown, with mapAvailability. The tables stay
        /// separate so each property decodes against its own numbering.
        /// </summary>
        private Hashtable mapStatusInfo = new Hashtable();
        /// <summary>
        /// Keyed by property name; getComment depends on every property listed in ToList having an
        /// entry here.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Queries every Win32_DiskDrive instance on the given computer, after its name has been
        /// resolved to host addresses.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            // The query uses the full WMI class name, while the short name kept in win32ClassName
            // is not passed here. The computer name goes through getHostAddresses before it
            // reaches getInfo.
            getInfo("Win32_DiskDrive", getHostAddresses(sComputer));
        }
        /// <summary>
        /// The maps are filled before anything else so that decoding works from the first query on.
        /// </summary>
        public DiskDrive()
        {
            // The Hashtables are created by the field initializers, which C# runs before this
            // constructor body, so initializeMaps always writes into existing tables.
            initializeMaps();
            // The short class name without the "Win32_" prefix, unlike the name passed to getInfo.
            win32ClassName = "DiskDrive";
        }

        /// <summary>
        /// Availability is a uint16 code; the map starts at 1, so a 0 has no entry.
        /// </summary>
        public string Availability()
        {
            // Both literals must match. The first names the WMI property to read, and the second
            // selects the table through getMap's switch, so a typo in either breaks decoding on
            // its own.
            return map2String(getAsUint16("Availability"), getMap("Availability"));
        }

        public string BytesPerSector()
        {
            // Passed through as a plain number, with no unit text and no decoding.
            return wmi2String(getAsUint32("BytesPerSector"));
        }

        /// <summary>
        /// Capabilities is an array; each element is decoded on its own through mapCapabilities.
        /// </summary>
        public string Capabilities()
        {
            // The array reader and the scalar readers share one getMap key scheme; getMap only
            // looks at the name, not at whether the value is an array.
            return map2String(getAsArrayUint16("Capabilities"), getMap("Capabilities"));
        }

        /// <summary>
        /// Each entry lines up by index with the entry in Capabilities, so the two must be read
        /// from the same object.
        /// </summary>
        public string CapabilityDescriptions()
        {
            // Unlike Capabilities, this array is already text, so it goes to wmi2String without
            // any table.
            return wmi2String(getAsArrayString("CapabilityDescriptions"));
        }

        public string Caption()
        {
            // Plain strings are handed to wmi2String as read; no map applies.
            return wmi2String(getAsString("Caption"));
        }

        /// <summary>
        /// CompressionMethod is a string, so its map is keyed by text rather than by number; an
        /// algorithm name not in the map has no description.
        /// </summary>
        public string CompressionMethod()
        {
            return map2String(getAsString("CompressionMethod"), getMap("CompressionMethod"));
        }

        /// <summary>
        /// Codes 0 to 31 are mapped; a larger code has no entry.
        /// </summary>
        public string ConfigManagerErrorCode()
        {
            // A healthy disk reports 0, which the table turns into its working-properly sentence,
            // so even a healthy device yields a sentence here rather than a bare 0.
            return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
        }

        public string ConfigManagerUserConfig()
        {
            // The boolean is turned into text by the wmi2String overload, not by this class, so
            // the spelling of true and false is decided there.
            return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        /// <summary>
        /// The raw value is read twice, once for the figure and once for the scaled form; for
        /// example 512 gives "512 in bytes (" plus getCapacidade's text for 512 plus ")".
        /// </summary>
        public string DefaultBlockSize()
        {
            // Both reads use the same literal. Changing one without the other would print one
            // property's figure beside another's scaled size.
            return wmi2String(getAsUint64("DefaultBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("DefaultBlockSize")) + ")";
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string DeviceID()
        {
            // Returned as WMI's text, with no parsing or shortening of the identifier.
            return wmi2String(getAsString("DeviceID"));
        }

        public string ErrorCleared()
        {
            // Read on its own; it is not checked against LastErrorCode, even though the two
            // describe the same error.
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

        public string FirmwareRevision()
        {
            return wmi2String(getAsString("FirmwareRevision"));
        }

        public string Index()
        {
            // Returned as the raw number. Per mapComments, a value of 0xFF means the drive maps to
            // no physical drive, and that value arrives as 255 with no special text.
            return wmi2String(getAsUint32("Index"));
        }

        public string InstallDate()
        {
            // This is the only accessor that uses getAsDatetime. The WMI datetime is converted
            // there before wmi2String formats it.
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string InterfaceType()
        {
            // Kept as WMI's text, such as SCSI or USB. There is no table, even though the set of
            // values is small.
            return wmi2String(getAsString("InterfaceType"));
        }

        public string LastErrorCode()
        {
            // Raw number only. Unlike ConfigManagerErrorCode it has no table, so the code is shown
            // without decoding.
            return wmi2String(getAsUint32("LastErrorCode"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        /// <summary>
        /// Same layout as DefaultBlockSize: the raw byte count, then the scaled form in
        /// parentheses.
        /// </summary>
        public string MaxBlockSize()
        {
            // Read twice with the same literal, like DefaultBlockSize. Both reads must name the
            // same property for the figure and the scaled form to agree.
            return wmi2String(getAsUint64("MaxBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("MaxBlockSize")) + ")";
        }

        /// <summary>
        /// The value is in kilobytes, so getCapacidade, which takes bytes like the block sizes,
        /// gets it multiplied by 1024.
        /// </summary>
        public string MaxMediaSize()
        {
            // For example, a stored 1024 prints as "1024 in kilobytes (" followed by
            // getCapacidade's text for 1048576, then ")".
            return wmi2String(getAsUint64("MaxMediaSize"))+" in kilobytes (" + getCapacidade(getAsUint64("MaxMediaSize") * 1024) + ")"; 
        }

        public string MediaLoaded()
        {
            // Boolean, formatted by wmi2String. mapComments notes fixed disks report true here.
            return wmi2String(getAsBoolean("MediaLoaded"));
        }

        public string MediaType()
        {
            // No table is kept; the text WMI sends, which varies by Windows version per
            // mapComments, is shown as is.
            return wmi2String(getAsString("MediaType"));
        }

        /// <summary>
        /// Same layout as DefaultBlockSize: the raw byte count, then the scaled form in
        /// parentheses.
        /// </summary>
        public string MinBlockSize()
        {
            // For 0 the result is "0 in bytes (" plus getCapacidade's text for 0 plus ")". The
            // unit text is added whatever the value.
            return wmi2String(getAsUint64("MinBlockSize")) + " in bytes (" + getCapacidade(getAsUint64("MinBlockSize")) + ")";
        }

        public string Model()
        {
            return wmi2String(getAsString("Model"));
        }

        public string Name()
        {
            // Plain text passed through wmi2String, like Caption and Model.
            return wmi2String(getAsString("Name"));
        }

        public string NeedsCleaning()
        {
            return wmi2String(getAsBoolean("NeedsCleaning"));
        }

        public string NumberOfMediaSupported()
        {
            return wmi2String(getAsUint32("NumberOfMediaSupported"));
        }

        public string Partitions()
        {
            // A count read as uint32. Per mapComments it counts only the partitions the operating
            // system recognizes.
            return wmi2String(getAsUint32("Partitions"));
        }

        public string PNPDeviceID()
        {
            return wmi2String(getAsString("PNPDeviceID"));
        }

        /// <summary>
        /// Each element of the array is decoded on its own through mapPowerManagementCapabilities,
        /// whose keys run from 0 to 7.
        /// </summary>
        public string PowerManagementCapabilities()
        {
            // Shares the array reader with Capabilities, but decodes against its own table, so
            // codes 0 to 7 here mean power features, not access features.
            return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
        }

        public string PowerManagementSupported()
        {
            return wmi2String(getAsBoolean("PowerManagementSupported"));
        }

        public string SCSIBus()
        {
            // Read as uint32, while SCSILogicalUnit, SCSIPort and SCSITargetId below use
            // getAsUint16. Each reader is chosen per property, and swapping one changes the value
            // read.
            return wmi2String(getAsUint32("SCSIBus"));
        }

        public string SCSILogicalUnit()
        {
            return wmi2String(getAsUint16("SCSILogicalUnit"));
        }

        public string SCSIPort()
        {
            return wmi2String(getAsUint16("SCSIPort"));
        }

        public string SCSITargetId()
        {
            // The last of the three uint16 SCSI readers; like the others, it prints the raw
            // number.
            return wmi2String(getAsUint16("SCSITargetId"));
        }

        public string SectorsPerTrack()
        {
            // Geometry value passed through as a raw number.
            return wmi2String(getAsUint32("SectorsPerTrack"));
        }

        public string SerialNumber()
        {
            return wmi2String(getAsString("SerialNumber"));
        }

        public string Signature()
        {
            // Raw uint32 printed in decimal by wmi2String. No hex formatting is applied here.
            return wmi2String(getAsUint32("Signature"));
        }

        /// <summary>
        /// Returned as the raw number with no unit text, unlike the block sizes.
        /// </summary>
        public string Size()
        {
            return wmi2String(getAsUint64("Size"));
        }

        public string Status()
        {
            // WMI's own status text, such as OK or Pred Fail. The numeric state is read separately
            // by StatusInfo, which has a table.
            return wmi2String(getAsString("Status"));
        }

        /// <summary>
        /// Codes 1 to 5 are mapped; 5 means Not Applicable.
        /// </summary>
        public string StatusInfo()
        {
            return map2String(getAsUint16("StatusInfo"), getMap("StatusInfo"));
        }

        public string SystemCreationClassName()
        {
            return wmi2String(getAsString("SystemCreationClassName"));
        }

        public string SystemName()
        {
            // Plain text name of the scoping system, read from the same current object as the
            // other accessors.
            return wmi2String(getAsString("SystemName"));
        }

        public string TotalCylinders()
        {
            // Cylinders, tracks and sectors are read as uint64 and printed raw. mapComments warns
            // they may be inaccurate on translated drives, and no correction is made here.
            return wmi2String(getAsUint64("TotalCylinders"));
        }

        public string TotalHeads()
        {
            // Read as uint32, unlike the other geometry totals around it, which use getAsUint64.
            return wmi2String(getAsUint32("TotalHeads"));
        }

        public string TotalSectors()
        {
            return wmi2String(getAsUint64("TotalSectors"));
        }

        public string TotalTracks()
        {
            return wmi2String(getAsUint64("TotalTracks"));
        }

        /// <summary>
        /// Returns the map for a property name. Any name not listed gives null, so a new coded
        /// property needs both a case here and a filled map.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            // C# string switches compare exactly and case-sensitively, so a name such as
            // "statusinfo" falls to default.
            switch (typeWmi)
            {
                case "Availability":
                    return mapAvailability;
                case "Capabilities":
                    return mapCapabilities;
                case "CompressionMethod":
                    return mapCompressionMethod;
                case "ConfigManagerErrorCode":
                    return mapConfigManagerErrorCode;
                case "PowerManagementCapabilities":
                    return mapPowerManagementCapabilities;
                case "StatusInfo":
                    return mapStatusInfo;
                default:
                    // Each of the six accessors that call getMap passes one of the names above, so
                    // default is reached only by a name outside these cases.
                    return null;
            }
        }

        /// <summary>
        /// Public and writes by key, so calling it again overwrites the same entries instead of
        /// adding duplicates.
        /// </summary>
        public void initializeMaps()
        {
            // Integer literals box as Int32 keys. mapAvailability ends with 17 entries, keys 1 to
            // 17.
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
            // These texts join the short label straight onto the longer sentence with no space
            // between them, and this is what the caller will show.
            mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
            mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state but still functioning, and may exhibit degraded performance.";
            mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
            // 16 is a bare label with no sentence, unlike its neighbours 13 to 15 and 17.
            mapAvailability[16] = "Power Cycle";
            mapAvailability[17] = "Power Save - WarningThe device is in a warning state, though also in a power save mode.";

            // Starts at 0 with Unknown, unlike Availability, which starts at 1. 13 keys in all, 0
            // to 12.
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
            mapCapabilities[12] = "Ejection Prior to Drive Dismount Not Required";

            // These keys must match the string WMI returns exactly, including case and spacing.
            mapCompressionMethod["Unknown"] = "Whether the device supports compression capabilities or not is not known.";
            // Keys with different spacing or case are different Hashtable keys, so "not
            // compressed" would miss this entry.
            mapCompressionMethod["Compressed"] = "The device supports compression capabilities but its compression scheme is not known or not disclosed.";
            mapCompressionMethod["Not Compressed"] = "The device does not support compression.";

            // 32 entries, 0 to 31. The texts are kept exactly as written, including the doubled
            // spaces in several of them, and the caller shows those spaces.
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
            // 21 and 23 open with the same sentences; 21 adds that Windows is removing the device.
            mapConfigManagerErrorCode[21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
            mapConfigManagerErrorCode[22] = "Device is disabled.";
            mapConfigManagerErrorCode[23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
            mapConfigManagerErrorCode[24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
            // Codes 25 and 26 carry the same text.
            mapConfigManagerErrorCode[25] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[26] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[27] = "Device does not have valid log configuration.";
            mapConfigManagerErrorCode[28] = "Device drivers   are not installed.";
            mapConfigManagerErrorCode[29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
            mapConfigManagerErrorCode[30] = "Device is using an IRQ resource that another device is using.";
            mapConfigManagerErrorCode[31] = "Device is not working properly.  Windows cannot load the  required device drivers.";

            // Same zero-based layout as mapCapabilities: 0 is Unknown and the codes count upward
            // from there.
            mapPowerManagementCapabilities[0] = "Unknown";
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            // As in mapAvailability, the label and the longer sentence are joined with no space.
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            // 6 and 7 both refer to PowerState 5, the same number that mapAvailability labels
            // Power Cycle at key 16, though the two tables are never linked in code.
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // Keys 1 to 5; a 0 has no entry. This follows Availability's numbering from 1 rather
            // than Capabilities' from 0.
            mapStatusInfo[1] = "Other";
            mapStatusInfo[2] = "Unknown";
            mapStatusInfo[3] = "Enabled";
            mapStatusInfo[4] = "Disabled";
            mapStatusInfo[5] = "Not Applicable";

            // These are property explanations for the caller, not decodings of values; the key set
            // must cover every name added in ToList.
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            // Each key is typed by hand and must be spelled and cased exactly as in ToList's
            // addToHashtable calls, since getComment looks up by that same string.
            mapComments["BytesPerSector"] = "Number of bytes in each sector for the physical disk drive. Example: 512";
            // The codes 3, 7 and 9 cited in this text are keys of mapCapabilities: Random Access,
            // Supports Removable Media and Automatic Cleaning.
            mapComments["Capabilities"] = "Array of capabilities of the media access device. For example, the device may support random access (3), removable media (7), and automatic cleaning (9). This property is inherited from CIM_MediaAccessDevice";
            mapComments["CapabilityDescriptions"] = "List of more detailed explanations for any of the access device features indicated in the Capabilities array. Note, each entry of this array is related to the entry in the Capabilities array that is located at the same index. This property is inherited from CIM_MediaAccessDevice";
            mapComments["Caption"] = "Short description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["CompressionMethod"] = "Algorithm or tool used by the device to support compression.  This property is inherited from CIM_MediaAccessDevice The name of the compression algorithm or one of the following values.";
            mapComments["ConfigManagerErrorCode"] = "Windows Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If True , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified. This property is inherited from CIM_LogicalDevice";
            mapComments["DefaultBlockSize"] = "Default block size, in bytes, for this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Unique identifier of the disk drive with other devices on the system. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorCleared"] = "If True , the error reported in LastErrorCode is now cleared. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information on any corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorMethodology"] = "Type of error detection and correction supported by this device. This property is inherited from CIM_MediaAccessDevice";
            mapComments["FirmwareRevision"] = "Revision for the disk drive firmware that is assigned by the manufacturer. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            // The example value in this text is prose only. Index() never compares its value with
            // 0xFF.
            mapComments["Index"] = "Physical drive number of the given drive. This property is filled by the GetDriveMapInfo method. A value of 0xFF indicates that the given drive does not map to a physical drive. Example: 1";
            mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["InterfaceType"] = "Interface type of physical disk drive. The values are: SCSI HDC IDE USB 1394";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["Manufacturer"] = "Name of the disk drive manufacturer. Example: \"Seagate\"";
            mapComments["MaxBlockSize"] = "Maximum block size, in bytes, for media accessed by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["MaxMediaSize"] = "Maximum media size, in kilobytes, of media supported by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["MediaLoaded"] = "If True , the media for a disk drive is loaded, which means that the device has a readable file system and is accessible. For fixed disk drives, this property will always be TRUE";
            mapComments["MediaType"] = "Type of media used or accessed by this device. Starting with Windows\u00A0Vista, possible values are: External hard disk media Removable media other than floppy Fixed hard disk media Format is unknown Windows Server\u00A02003 and Windows\u00A0XP: Possible values are: Removable media Fixed hard disk Unknown";
            mapComments["MinBlockSize"] = "Minimum block size, in bytes, for media accessed by this device. This property is inherited from CIM_MediaAccessDevice For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Model"] = "Manufacturer's model number of the disk drive. Example: \"ST32171W\"";
            mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["NeedsCleaning"] = "If True , the media access device needs cleaning. Whether manual or automatic cleaning is possible is indicated in the Capabilities property. This property is inherited from CIM_MediaAccessDevice";
            mapComments["NumberOfMediaSupported"] = "Maximum number of media which can be supported or inserted (when the media access device supports multiple individual media). This property is inherited from CIM_MediaAccessDevice";
            mapComments["Partitions"] = "Number of partitions on this physical disk drive that are recognized by the operating system. Example: 2";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If True , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
            mapComments["SCSIBus"] = "SCSI bus number of the disk drive. Example: 0";
            mapComments["SCSILogicalUnit"] = "SCSI logical unit number (LUN) of the disk drive. Example: 0";
            mapComments["SCSIPort"] = "SCSI port number of the disk drive. Example: 0";
            mapComments["SCSITargetId"] = "SCSI identifier number of the disk drive. Example: 0";
            mapComments["SectorsPerTrack"] = "Number of sectors in each track for this physical disk drive. Example: 63";
            mapComments["SerialNumber"] = "Number allocated by the manufacturer to identify the physical media. Example: WD-WM3493798728 Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["Signature"] = "Disk identification. This property can be used to identify a shared resource. This property has been added for Windows XP.";
            // This text describes Size as a product of geometry values. Size() reads the property
            // directly and never multiplies TotalCylinders or the others itself.
            mapComments["Size"] = "Size of the disk drive. It is calculated by multiplying the total number of cylinders, tracks in each cylinder, sectors in each track, and bytes in each sector. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement Values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            // The 5 named here is the Not Applicable entry of mapStatusInfo.
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemName"] = "Name of the scoping system. This property is inherited from CIM_LogicalDevice";
            mapComments["TotalCylinders"] = "Total number of cylinders on the physical disk drive. Note: the value for this property is obtained through extended functions of BIOS interrupt 13h. The value may be inaccurate if the drive uses a translation scheme to support high-capacity disk sizes. Consult the manufacturer for accurate drive specifications. Example: 657 For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["TotalHeads"] = "Total number of heads on the disk drive. Note: the value for this property is obtained through extended functions of BIOS interrupt 13h. The value may be inaccurate if the drive uses a translation scheme to support high-capacity disk sizes. Consult the manufacturer for accurate drive specifications.";
            mapComments["TotalSectors"] = "Total number of sectors on the physical disk drive. Note: the value for this property is obtained through extended functions of BIOS interrupt 13h. The value may be inaccurate if the drive uses a translation scheme to support high-capacity disk sizes. Consult the manufacturer for accurate drive specifications. Example: 2649024 For more information about using uint64 values in scripts, see Scripting in WMI";
            // This is the last of 50 entries, one for each of the 50 names that ToList adds, in
            // the same order.
            mapComments["TotalTracks"] = "Total number of tracks on the physical disk drive. Note: the value for this property is obtained through extended functions of BIOS interrupt 13h. The value may be inaccurate if the drive uses a translation scheme to support high-capacity disk sizes. Consult the manufacturer for accurate drive specifications. Example: 42048 For more information about using uint64 values in scripts, see Scripting in WMI";
        }

        /// <summary>
        /// Clears and refills the shared mapObjects on every call, so a table returned earlier
        /// changes when this runs again. Keys are the WMI property names, which are also the keys
        /// of mapComments.
        /// </summary>
        public override System.Collections.Hashtable ToList()
        {
            // Without Clear, keys from an earlier call would linger. Every call below reads from
            // whichever object is current when ToList runs.
            mapObjects.Clear();
            // Entries go in alphabetically here, but a Hashtable keeps no order, so enumerating
            // the result can return them in any order.
            addToHashtable("Availability", Availability());
            addToHashtable("BytesPerSector", BytesPerSector());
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
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ErrorMethodology", ErrorMethodology());
            addToHashtable("FirmwareRevision", FirmwareRevision());
            addToHashtable("Index", Index());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("InterfaceType", InterfaceType());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("MaxBlockSize", MaxBlockSize());
            // The stored string already carries its unit text and scaled form, so this entry is
            // not a bare number, unlike Size further down.
            addToHashtable("MaxMediaSize", MaxMediaSize());
            addToHashtable("MediaLoaded", MediaLoaded());
            addToHashtable("MediaType", MediaType());
            addToHashtable("MinBlockSize", MinBlockSize());
            addToHashtable("Model", Model());
            addToHashtable("Name", Name());
            addToHashtable("NeedsCleaning", NeedsCleaning());
            addToHashtable("NumberOfMediaSupported", NumberOfMediaSupported());
            addToHashtable("Partitions", Partitions());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            // If any accessor throws, the exception leaves ToList at once, and mapObjects keeps
            // only the entries added before it, because the table was cleared at the start.
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("SCSIBus", SCSIBus());
            addToHashtable("SCSILogicalUnit", SCSILogicalUnit());
            addToHashtable("SCSIPort", SCSIPort());
            addToHashtable("SCSITargetId", SCSITargetId());
            addToHashtable("SectorsPerTrack", SectorsPerTrack());
            addToHashtable("SerialNumber", SerialNumber());
            addToHashtable("Signature", Signature());
            addToHashtable("Size", Size());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            addToHashtable("TotalCylinders", TotalCylinders());
            addToHashtable("TotalHeads", TotalHeads());
            addToHashtable("TotalSectors", TotalSectors());
            // The final addition. After it, mapObjects holds 50 keys, matching the 50 comment
            // keys.
            addToHashtable("TotalTracks", TotalTracks());
            // The same mapObjects instance is returned every time, not a copy.
            return mapObjects;
        }
        /// <summary>
        /// Throws NullReferenceException for a key with no comment, because the Hashtable indexer
        /// returns null for a missing key.
        /// </summary>
        public override string getComment(string key)
        {
            // For example, getComment("Size") returns the Size text, but "size" is a different
            // key, because a default Hashtable compares strings case-sensitively.
            return mapComments[key].ToString();
        }
        /// <summary>
        /// Handler for ObjectReady events during the asynchronous query; each object that arrives
        /// is stored under the key "L" plus a running counter.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // count++ gives each incoming object the next key, such as L0, then L1, then L2. The
            // counter is not reset here, so numbering carries on across queries unless the base
            // class resets it.
            string key = String.Format("L{0}", count++);
            // NewObject carries the object that just arrived. It is passed on with the key built
            // above, and nothing else from the event is used.
            addMoToMapLine(key, obj.NewObject);
        }

    }
}
