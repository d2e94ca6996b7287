/*
 * Reads video controller data from WMI for a named computer and turns each property into display
 * text. Lookup tables translate numeric codes into words, and a separate table holds a description
 * for each property. The constructor fills every table once. getAllProperties then passes the
 * class name Win32_VideoController and the host addresses to the inherited getInfo, and
 * MontaMapObjects stores each object it receives under a numbered line key. Each accessor reads
 * one value through an inherited typed getter and formats it with wmi2String, or with map2String
 * and the table from getMap; ToList runs every accessor into the shared mapObjects table.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Subclass of WMIBase that overrides getAllProperties, getComment, ToList and MontaMapObjects.
    /// It adds one public accessor per video controller property, twelve private code tables for
    /// the coded properties and one private table of property descriptions. All thirteen tables
    /// belong to the instance and are filled by its constructor, so two instances never share table
    /// contents.
    /// </summary>
    public class VideoController : WMIBase
    {
        /// <summary>
        /// The computer name is not passed to getInfo directly: it first goes through
        /// getHostAddresses, and that result becomes getInfo's second argument. The WMI class name
        /// is a literal here, so this override always queries the same class whatever the base
        /// class's win32ClassName holds.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_VideoController", getHostAddresses(sComputer));
        }
        /// <summary>
        /// Looks up the description stored by initializeMaps for a property name such as
        /// "AdapterRAM". Every one of the 58 keys that ToList writes has a matching entry in
        /// mapComments, so keys taken from ToList's result always find text.
        /// </summary>
        public override string getComment(string key)
        {
            // A Hashtable indexer returns null for an absent key, so the ToString call throws
            // NullReferenceException when the name is unknown or differs in case. Callers must
            // pass names exactly as they are spelled in mapComments.
            return (mapComments[key].ToString());
        }
        /// <summary>
        /// Maps a property name to the code table that translates its numeric values. Only the
        /// twelve names in the switch are recognised, and each map-backed accessor passes one of
        /// these names as a literal, so those accessors always receive a table. The returned
        /// reference is the live field, so changes made through it affect later lookups.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "AcceleratorCapabilities":
                    return (mapAcceleratorCapabilities);
                case "Availability":
                    return (mapAvailability);
                case "ConfigManagerErrorCode":
                    return (mapConfigManagerErrorCode);
                case "CurrentScanMode":
                    return (mapCurrentScanMode);
                case "DitherType":
                    return (mapDitherType);
                case "ICMIntent":
                    return (mapICMIntent);
                case "ICMMethod":
                    return (mapICMMethod);
                case "PowerManagementCapabilities":
                    return (mapPowerManagementCapabilities);
                case "ProtocolSupported":
                    return (mapProtocolSupported);
                case "StatusInfo":
                    return (mapStatusInfo);
                case "VideoArchitecture":
                    return (mapVideoArchitecture);
                case "VideoMemoryType":
                    return (mapVideoMemoryType);

                // Any other name yields null. This includes names that differ only in letter case,
                // because a C# string switch compares ordinally. mapComments can never be returned
                // from this method.
                default: return (null);
            }
        }
        /// <summary>
        /// Fills every table through the Hashtable indexer setter, which replaces existing entries.
        /// Calling this method again therefore rewrites the same keys with the same text instead of
        /// throwing or growing the tables, as Add would do with duplicate keys. The code tables use
        /// boxed Int32 keys, because of the explicit int casts, and mapComments uses string keys.
        /// </summary>
        public void initializeMaps()
        {
            // The AcceleratorCapabilities table covers codes 0 through 3. Unlike most of the
            // tables below, it starts at zero, so 0 has its own entry.
            mapAcceleratorCapabilities[(int)0] = "Unknown";
            mapAcceleratorCapabilities[(int)1] = "Other";
            mapAcceleratorCapabilities[(int)2] = "Graphics Accelerator";
            mapAcceleratorCapabilities[(int)3] = "3-D Accelerator";
            // The Availability table covers 1 through 17 and has no entry for 0. For example, the
            // code 3 is paired with "Running or Full Power" and the code 8 with "Offline".
            mapAvailability[(int)1] = "Other";
            mapAvailability[(int)2] = "Unknown";
            mapAvailability[(int)3] = "Running or Full Power";
            mapAvailability[(int)4] = "Warning";
            mapAvailability[(int)5] = "In Test";
            mapAvailability[(int)6] = "Not Applicable";
            mapAvailability[(int)7] = "Power Off";
            mapAvailability[(int)8] = "Offline";
            mapAvailability[(int)9] = "Off Duty";
            mapAvailability[(int)10] = "Degraded";
            mapAvailability[(int)11] = "Not Installed";
            mapAvailability[(int)12] = "Install Error";
            mapAvailability[(int)13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
            mapAvailability[(int)14] = "Power Save - Low Power ModeThe device is in a power save state but still functioning, and may exhibit degraded performance.";
            mapAvailability[(int)15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
            mapAvailability[(int)16] = "Power Cycle";
            mapAvailability[(int)17] = "Power Save - WarningThe device is in a warning state, though also in a power save mode.";
            // The ConfigManagerErrorCode table is contiguous from 0 through 31, 32 entries in all.
            // Entries 25 and 26 hold identical text, so the translated text alone cannot tell
            // those two codes apart.
            mapConfigManagerErrorCode[(int)0] = "Device is working properly.";
            mapConfigManagerErrorCode[(int)1] = "Device is not configured correctly.";
            mapConfigManagerErrorCode[(int)2] = "Windows cannot load the driver for this device.";
            mapConfigManagerErrorCode[(int)3] = "Driver for this device might be corrupted, or the  system may be  low on memory or other resources.";
            mapConfigManagerErrorCode[(int)4] = "Device is not working properly. One of its drivers or the  registry might be corrupted.";
            mapConfigManagerErrorCode[(int)5] = "Driver for the device requires a resource that Windows cannot manage.";
            mapConfigManagerErrorCode[(int)6] = "Boot configuration for the device conflicts with other devices.";
            mapConfigManagerErrorCode[(int)7] = "Cannot filter.";
            mapConfigManagerErrorCode[(int)8] = "Driver loader for the device is missing.";
            mapConfigManagerErrorCode[(int)9] = "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
            mapConfigManagerErrorCode[(int)10] = "Device cannot start.";
            mapConfigManagerErrorCode[(int)11] = "Device failed.";
            mapConfigManagerErrorCode[(int)12] = "Device cannot find enough free resources to use.";
            mapConfigManagerErrorCode[(int)13] = "Windows cannot verify the device's resources.";
            mapConfigManagerErrorCode[(int)14] = "Device cannot work properly until the computer is restarted.";
            mapConfigManagerErrorCode[(int)15] = "Device is not working properly due to a possible re-enumeration problem.";
            mapConfigManagerErrorCode[(int)16] = "Windows cannot identify all of the resources that the device uses.";
            mapConfigManagerErrorCode[(int)17] = "Device is requesting  an unknown resource type.";
            mapConfigManagerErrorCode[(int)18] = "Device drivers must be reinstalled.";
            mapConfigManagerErrorCode[(int)19] = "Failure using the VxD loader.";
            mapConfigManagerErrorCode[(int)20] = "Registry might be corrupted.";
            mapConfigManagerErrorCode[(int)21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
            mapConfigManagerErrorCode[(int)22] = "Device is disabled.";
            mapConfigManagerErrorCode[(int)23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
            mapConfigManagerErrorCode[(int)24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
            mapConfigManagerErrorCode[(int)25] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[(int)26] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[(int)27] = "Device does not have valid log configuration.";
            mapConfigManagerErrorCode[(int)28] = "Device drivers   are not installed.";
            mapConfigManagerErrorCode[(int)29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
            mapConfigManagerErrorCode[(int)30] = "Device is using an IRQ resource that another device is using.";
            mapConfigManagerErrorCode[(int)31] = "Device is not working properly.  Windows cannot load the  required device drivers.";
            // CurrentScanMode has entries 1 through 4. Codes 1 and 2 are "Other" and "Unknown",
            // the same pattern used by the StatusInfo, VideoArchitecture and VideoMemoryType
            // tables.
            mapCurrentScanMode[(int)1] = "Other";
            mapCurrentScanMode[(int)2] = "Unknown";
            mapCurrentScanMode[(int)3] = "Interlaced";
            mapCurrentScanMode[(int)4] = "Noninterlaced";
            // DitherType covers only the five predefined codes, 1 through 5. The property
            // description allows driver-defined values of 256 and above, and none of those has an
            // entry in this table.
            mapDitherType[(int)1] = "No dithering";
            mapDitherType[(int)2] = "Dithering with a coarse brush";
            mapDitherType[(int)3] = "Dithering with a fine brush";
            mapDitherType[(int)4] = "Line art dithering";
            mapDitherType[(int)5] = "Device does gray scaling";
            // ICMIntent has entries 1 through 3 and ICMMethod has entries 1 through 4. As with
            // DitherType, any driver-defined value of 256 or above has no entry in either table.
            mapICMIntent[(int)1] = "Saturation";
            mapICMIntent[(int)2] = "Contrast";
            mapICMIntent[(int)3] = "Exact Color";
            mapICMMethod[(int)1] = "Disabled";
            mapICMMethod[(int)2] = "Windows";
            mapICMMethod[(int)3] = "Device Driver";
            mapICMMethod[(int)4] = "Destination Device";
            // PowerManagementCapabilities covers 0 through 7, starting at zero like
            // AcceleratorCapabilities. Both properties are read as arrays, and each array element
            // is a code from this range.
            mapPowerManagementCapabilities[(int)0] = "Unknown";
            mapPowerManagementCapabilities[(int)1] = "Not Supported";
            mapPowerManagementCapabilities[(int)2] = "Disabled";
            mapPowerManagementCapabilities[(int)3] = "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[(int)4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[(int)5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[(int)6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[(int)7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";
            // ProtocolSupported is contiguous from 1 through 47, the largest table here. Each
            // entry holds only the protocol's short label.
            mapProtocolSupported[(int)1] = "Other";
            mapProtocolSupported[(int)2] = "Unknown";
            mapProtocolSupported[(int)3] = "EISA";
            mapProtocolSupported[(int)4] = "ISA";
            mapProtocolSupported[(int)5] = "PCI";
            mapProtocolSupported[(int)6] = "ATA or ATAPI";
            mapProtocolSupported[(int)7] = "Flexible Diskette";
            mapProtocolSupported[(int)8] = "1496";
            mapProtocolSupported[(int)9] = "SCSI Parallel Interface";
            mapProtocolSupported[(int)10] = "SCSI Fibre Channel Protocol";
            mapProtocolSupported[(int)11] = "SCSI Serial Bus Protocol";
            mapProtocolSupported[(int)12] = "SCSI Serial Bus Protocol-2 (1394)";
            mapProtocolSupported[(int)13] = "SCSI Serial Storage Architecture";
            mapProtocolSupported[(int)14] = "VESA";
            mapProtocolSupported[(int)15] = "PCMCIA";
            mapProtocolSupported[(int)16] = "Universal Serial Bus";
            mapProtocolSupported[(int)17] = "Parallel Protocol";
            mapProtocolSupported[(int)18] = "ESCON";
            mapProtocolSupported[(int)19] = "Diagnostic";
            mapProtocolSupported[(int)20] = "I2C";
            mapProtocolSupported[(int)21] = "Power";
            mapProtocolSupported[(int)22] = "HIPPI";
            mapProtocolSupported[(int)23] = "MultiBus";
            mapProtocolSupported[(int)24] = "VME";
            mapProtocolSupported[(int)25] = "IPI";
            mapProtocolSupported[(int)26] = "IEEE-488";
            mapProtocolSupported[(int)27] = "RS232";
            mapProtocolSupported[(int)28] = "IEEE 802.3 10BASE5";
            mapProtocolSupported[(int)29] = "IEEE 802.3 10BASE2";
            mapProtocolSupported[(int)30] = "IEEE 802.3 1BASE5";
            mapProtocolSupported[(int)31] = "IEEE 802.3 10BROAD36";
            mapProtocolSupported[(int)32] = "IEEE 802.3 100BASEVG";
            mapProtocolSupported[(int)33] = "IEEE 802.5 Token-Ring";
            mapProtocolSupported[(int)34] = "ANSI X3T9.5 FDDI";
            mapProtocolSupported[(int)35] = "MCA";
            mapProtocolSupported[(int)36] = "ESDI";
            mapProtocolSupported[(int)37] = "IDE";
            mapProtocolSupported[(int)38] = "CMD";
            mapProtocolSupported[(int)39] = "ST506";
            mapProtocolSupported[(int)40] = "DSSI";
            mapProtocolSupported[(int)41] = "QIC2";
            mapProtocolSupported[(int)42] = "Enhanced ATA/IDE";
            mapProtocolSupported[(int)43] = "AGP";
            mapProtocolSupported[(int)44] = "TWIRP (two-way infrared)";
            mapProtocolSupported[(int)45] = "FIR (fast infrared)";
            mapProtocolSupported[(int)46] = "SIR (serial infrared)";
            mapProtocolSupported[(int)47] = "IrBus";
            // StatusInfo covers 1 through 5. Per its description in mapComments, 5 ("Not
            // Applicable") is the value to expect when the property does not apply to the device.
            mapStatusInfo[(int)1] = "Other";
            mapStatusInfo[(int)2] = "Unknown";
            mapStatusInfo[(int)3] = "Enabled";
            mapStatusInfo[(int)4] = "Disabled";
            mapStatusInfo[(int)5] = "Not Applicable";
            // VideoArchitecture is contiguous from 1 through 12 and then skips to 160. Tracing
            // lookups: 12 finds "Linear Frame Buffer", any value from 13 to 159 finds no entry,
            // and 160 finds "PC-98".
            mapVideoArchitecture[(int)1] = "Other";
            mapVideoArchitecture[(int)2] = "Unknown";
            mapVideoArchitecture[(int)3] = "CGA";
            mapVideoArchitecture[(int)4] = "EGA";
            mapVideoArchitecture[(int)5] = "VGA";
            mapVideoArchitecture[(int)6] = "SVGA";
            mapVideoArchitecture[(int)7] = "MDA";
            mapVideoArchitecture[(int)8] = "HGC";
            mapVideoArchitecture[(int)9] = "MCGA";
            mapVideoArchitecture[(int)10] = "8514A";
            mapVideoArchitecture[(int)11] = "XGA";
            mapVideoArchitecture[(int)12] = "Linear Frame Buffer";
            mapVideoArchitecture[(int)160] = "PC-98";
            // VideoMemoryType covers 1 through 13 with no gaps. Code 13 is the last entry,
            // "SGRAM".
            mapVideoMemoryType[(int)1] = "Other";
            mapVideoMemoryType[(int)2] = "Unknown";
            mapVideoMemoryType[(int)3] = "VRAM";
            mapVideoMemoryType[(int)4] = "DRAM";
            mapVideoMemoryType[(int)5] = "SRAM";
            mapVideoMemoryType[(int)6] = "WRAM";
            mapVideoMemoryType[(int)7] = "EDO RAM";
            mapVideoMemoryType[(int)8] = "Burst Synchronous DRAM";
            mapVideoMemoryType[(int)9] = "Pipelined Burst SRAM";
            mapVideoMemoryType[(int)10] = "CDRAM";
            mapVideoMemoryType[(int)11] = "3DRAM";
            mapVideoMemoryType[(int)12] = "SDRAM";
            mapVideoMemoryType[(int)13] = "SGRAM";
            // mapComments is keyed by property name rather than by code and holds 58 entries.
            // These are the same names, in the same order, that ToList writes, which is what lets
            // getComment resolve every key in ToList's result. A property added to ToList needs a
            // matching entry here, or getComment will throw for it.
            mapComments["AcceleratorCapabilities"] = "Array of graphics and 3-D capabilities of the video controller. This property is inherited from CIM_VideoController";
            mapComments["AdapterCompatibility"] = "General chipset used for this controller to compare compatibilities with the system.";
            mapComments["AdapterDACType"] = "Name or identifier of the digital-to-analog converter (DAC) chip. The character set of this property is alphanumeric.";
            mapComments["AdapterRAM"] = "Memory size of the video adapter. Example: 64000";
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["CapabilityDescriptions"] = "Free-form strings providing more detailed explanations for any of the video accelerator features indicated in the AcceleratorCapabilities array. Note, each entry of this array is related to the entry in the AcceleratorCapabilities array that is located at the same index. This property is inherited from CIM_VideoController";
            mapComments["Caption"] = "Short description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["ColorTableEntries"] = "Size of the system's color table. The device must have a color depth of no more than 8 bits per pixel; otherwise, this property is not set. Example: 256";
            mapComments["ConfigManagerErrorCode"] = "Win32 Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, this property allows all instances of this class and its subclasses to be uniquely identified. This property is inherited from CIM_LogicalDevice";
            mapComments["CurrentBitsPerPixel"] = "Number of bits used to display each pixel. This property is inherited from CIM_VideoController";
            mapComments["CurrentHorizontalResolution"] = "Current number of horizontal pixels. This property is inherited from CIM_VideoController";
            mapComments["CurrentNumberOfColors"] = "Number of colors supported at the current resolution. This property is inherited from CIM_VideoController For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["CurrentNumberOfColumns"] = "Number of columns for this video controller (if in character mode). Otherwise, enter 0 (zero). This property is inherited from CIM_VideoController";
            mapComments["CurrentNumberOfRows"] = "Number of rows for this video controller (if in character mode). Otherwise, enter 0 (zero). This property is inherited from CIM_VideoController";
            mapComments["CurrentRefreshRate"] = "Frequency at which the video controller refreshes the image for the monitor. A value of 0 (zero) indicates the default rate is being used, while 0xFFFFFFFF indicates the optimal rate is being used. This property is inherited from CIM_VideoController";
            mapComments["CurrentScanMode"] = "Current scan mode. This property is inherited from CIM_VideoController";
            mapComments["CurrentVerticalResolution"] = "Current number of vertical pixels. This property is inherited from CIM_VideoController";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Identifier (unique to the computer system) for this video controller. This property is inherited from CIM_LogicalDevice";
            mapComments["DeviceSpecificPens"] = "Current number of device-specific pens. A value of 0xffff means that the device does not support pens. Example: 3";
            mapComments["DitherType"] = "Dither type of the video controller. The property can be one of the predefined values, or a driver-defined value greater than or equal to 256. If line art dithering is chosen, the controller uses a dithering method that produces well-defined borders between black, white, and gray scalings. Line art dithering is not suitable for images that include continuous graduations in intensity and hue such as scanned photographs.";
            mapComments["DriverDate"] = "Last modification date and time of the currently installed video driver.";
            mapComments["DriverVersion"] = "Version number of the video driver.";
            mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode property is now cleared. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "Free-form string supplying more information about the error recorded in LastErrorCode property, and information on any corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
            mapComments["ICMIntent"] = "Specific value of one of the three possible color-matching methods or intents that should be used by default. This property is used primarily for non-ICM applications. ICM applications establish intents by using the ICM functions. This property can be a predefined value or a driver defined value greater than or equal to 256. Color matching based on saturation is the most appropriate choice for business graphs when dithering is not desired. Color matching based on contrast is the most appropriate choice for scanned or photographic images when dithering is desired. Color matching optimized to match the exact color requested is most appropriate for use with business logos or other images when an exact color match is desired.";
            mapComments["ICMMethod"] = "Method of handling ICM. For non-ICM applications, this property determines if ICM is enabled. For ICM applications, the system examines this property to determine how to handle ICM support. This property can be a predefined value or a driver-defined value greater than or equal to 256. The value determines which system handles image color matching.";
            mapComments["InfFilename"] = "Path to the video adapter's .inf file. Example: \"C:\\WINNT\\SYSTEM32\\DRIVERS\"";
            mapComments["InfSection"] = "Section of the .inf file where the Windows video information resides.";
            mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["InstalledDisplayDrivers"] = "Name of the installed display device driver.";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["MaxMemorySupported"] = "Maximum amount of memory supported in bytes. This property is inherited from CIM_VideoController";
            mapComments["MaxNumberControlled"] = "Maximum number of directly addressable entities supportable by this controller. A value of 0 (zero) should be used if the number is unknown. This property is inherited from CIM_Controller";
            mapComments["MaxRefreshRate"] = "Maximum refresh rate of the video controller in hertz. This property is inherited from CIM_VideoController";
            mapComments["MinRefreshRate"] = "Minimum refresh rate of the video controller in hertz. This property is inherited from CIM_VideoController";
            mapComments["Monochrome"] = "If TRUE , gray scale is used to display images.";
            mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["NumberOfColorPlanes"] = "Current number of color planes. If this value is not applicable for the current video configuration, enter 0 (zero). This property is inherited from CIM_PCVideoController";
            mapComments["NumberOfVideoPages"] = "Number of video pages supported given the current resolutions and available memory. This property is inherited from CIM_VideoController";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If TRUE , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
            mapComments["ProtocolSupported"] = "Protocol used by the controller to access \"controlled\" devices. This property is inherited from CIM_Controller The values are:";
            mapComments["ReservedSystemPaletteEntries"] = "Number of reserved entries in the system palette. The operating system may reserve entries to support standard colors for task bars and other desktop display items. This index is valid only if the device driver sets the RC_PALETTE bit in the RASTERCAPS index, and is available only if the driver is compatible with 16-bit Windows. If the system is not using a palette, ReservedSystemPaletteEntries is not set. Example: 20";
            mapComments["SpecificationVersion"] = "Version number of the initialization data specification (upon which the structure is based).";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemName"] = "Name of the scoping system. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemPaletteEntries"] = "Current number of color index entries in the system palette. This index is valid only if the device driver sets the RC_PALETTE bit in the RASTERCAPS index, and is available only if the driver is compatible with 16-bit Windows. If the system is not using a palette, SystemPaletteEntries is not set. Example: 20";
            mapComments["TimeOfLastReset"] = "Date and time this controller was last reset. This could mean the controller was powered down or reinitialized. This property is inherited from CIM_Controller";
            mapComments["VideoArchitecture"] = "Type of video architecture. This property is inherited from CIM_PCVideoController";
            mapComments["VideoMemoryType"] = "Type of video memory. This property is inherited from CIM_VideoController";
            mapComments["VideoMode"] = "Current video mode. This property is inherited from CIM_PCVideoController";
            mapComments["VideoModeDescription"] = "Current resolution, color, and scan mode settings of the video controller. Example: \"1024 x 768 x 256 colors\"";
        }

        /// <summary>
        /// Code tables read only through getMap. Field initializers run before the constructor
        /// body, so these Hashtables already exist when the constructor calls initializeMaps, even
        /// though they are declared below that method.
        /// </summary>
        private Hashtable mapAcceleratorCapabilities = new Hashtable();
        private Hashtable mapAvailability = new Hashtable();
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        private Hashtable mapCurrentScanMode = new Hashtable();
        private Hashtable mapDitherType = new Hashtable();
        private Hashtable mapICMIntent = new Hashtable();
        private Hashtable mapICMMethod = new Hashtable();
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        private Hashtable mapProtocolSupported = new Hashtable();
        private Hashtable mapStatusInfo = new Hashtable();
        private Hashtable mapVideoArchitecture = new Hashtable();
        private Hashtable mapVideoMemoryType = new Hashtable();
        /// <summary>
        /// The description table, read only by getComment. It is not reachable through getMap, so
        /// map2String never receives it.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Builds a ready-to-use instance. The tables are filled here, and the query itself waits
        /// until getAllProperties is called.
        /// </summary>
        public VideoController()
        {
            // Must run before any accessor or getComment is used. Without it every code table and
            // mapComments would be empty, so getMap would return tables with no entries and
            // getComment would throw.
            initializeMaps();
            // Sets the inherited win32ClassName to "VideoController", without the Win32_ prefix
            // that getAllProperties passes to getInfo.
            win32ClassName = "VideoController";
        }
        /// <summary>
        /// Every accessor below follows the same pattern. It reads one property by its literal WMI
        /// name through a typed getter whose width matches the property, then formats it. Coded
        /// properties go through map2String together with their table from getMap, and all others
        /// go through wmi2String. This one reads an array of 16-bit codes.
        /// </summary>
        public string AcceleratorCapabilities()
        {
            return (map2String(getAsArrayUint16("AcceleratorCapabilities"), getMap("AcceleratorCapabilities")));
        }
        public string AdapterCompatibility()
        {
            return (wmi2String(getAsString("AdapterCompatibility")));
        }
        public string AdapterDACType()
        {
            return (wmi2String(getAsString("AdapterDACType")));
        }
        public string AdapterRAM()
        {
            // Reads a 32-bit unsigned value and formats it plainly. Unlike MaxMemorySupported, no
            // capacity text is appended.
            return (wmi2String(getAsUint32("AdapterRAM")));
        }
        public string Availability()
        {
            // A single 16-bit code translated with mapAvailability. That table pairs 3 with
            // "Running or Full Power" and has no entry for 0.
            return (map2String(getAsUint16("Availability"), getMap("Availability")));
        }
        /// <summary>
        /// A string array formatted without a table. Per its description, entry i explains element
        /// i of the AcceleratorCapabilities array.
        /// </summary>
        public string CapabilityDescriptions()
        {
            return (wmi2String(getAsArrayString("CapabilityDescriptions")));
        }
        public string Caption()
        {
            return (wmi2String(getAsString("Caption")));
        }
        public string ColorTableEntries()
        {
            return (wmi2String(getAsUint32("ColorTableEntries")));
        }
        public string ConfigManagerErrorCode()
        {
            // Read as a 32-bit value rather than 16-bit. It is translated with the 0–31
            // ConfigManagerErrorCode table.
            return (map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode")));
        }
        public string ConfigManagerUserConfig()
        {
            return (wmi2String(getAsBoolean("ConfigManagerUserConfig")));
        }
        public string CreationClassName()
        {
            return (wmi2String(getAsString("CreationClassName")));
        }
        public string CurrentBitsPerPixel()
        {
            return (wmi2String(getAsUint32("CurrentBitsPerPixel")));
        }
        public string CurrentHorizontalResolution()
        {
            return (wmi2String(getAsUint32("CurrentHorizontalResolution")));
        }
        public string CurrentNumberOfColors()
        {
            // The only accessor that reads a 64-bit unsigned value. The number of colors can
            // exceed the 32-bit range used for the other counters.
            return (wmi2String(getAsUint64("CurrentNumberOfColors")));
        }
        public string CurrentNumberOfColumns()
        {
            return (wmi2String(getAsUint32("CurrentNumberOfColumns")));
        }
        public string CurrentNumberOfRows()
        {
            return (wmi2String(getAsUint32("CurrentNumberOfRows")));
        }
        public string CurrentRefreshRate()
        {
            // Formatted plainly. Per the description, 0 means the default rate and 0xFFFFFFFF
            // means the optimal rate, but no table here translates those two values.
            return (wmi2String(getAsUint32("CurrentRefreshRate")));
        }
        public string CurrentScanMode()
        {
            return (map2String(getAsUint16("CurrentScanMode"), getMap("CurrentScanMode")));
        }
        public string CurrentVerticalResolution()
        {
            return (wmi2String(getAsUint32("CurrentVerticalResolution")));
        }
        public string Description()
        {
            return (wmi2String(getAsString("Description")));
        }
        public string DeviceID()
        {
            return (wmi2String(getAsString("DeviceID")));
        }
        public string DeviceSpecificPens()
        {
            // Formatted plainly. Per the description, 0xffff means pens are unsupported, and that
            // value is not translated here.
            return (wmi2String(getAsUint32("DeviceSpecificPens")));
        }
        public string DitherType()
        {
            // Read as 32-bit so that driver-defined values of 256 and above fit. Only codes 1
            // through 5 have entries in the table.
            return (map2String(getAsUint32("DitherType"), getMap("DitherType")));
        }
        public string DriverDate()
        {
            // Read through the datetime getter, as are InstallDate and TimeOfLastReset. The result
            // is then formatted by wmi2String like any other plain value.
            return (wmi2String(getAsDatetime("DriverDate")));
        }
        public string DriverVersion()
        {
            return (wmi2String(getAsString("DriverVersion")));
        }
        public string ErrorCleared()
        {
            return (wmi2String(getAsBoolean("ErrorCleared")));
        }
        public string ErrorDescription()
        {
            return (wmi2String(getAsString("ErrorDescription")));
        }
        /// <summary>
        /// Read as 32-bit, which leaves room for driver-defined values above the three table
        /// entries.
        /// </summary>
        public string ICMIntent()
        {
            return (map2String(getAsUint32("ICMIntent"), getMap("ICMIntent")));
        }
        /// <summary>
        /// Read as 32-bit and translated with the ICMMethod table, which has entries 1 through 4.
        /// </summary>
        public string ICMMethod()
        {
            return (map2String(getAsUint32("ICMMethod"), getMap("ICMMethod")));
        }
        public string InfFilename()
        {
            return (wmi2String(getAsString("InfFilename")));
        }
        public string InfSection()
        {
            return (wmi2String(getAsString("InfSection")));
        }
        public string InstallDate()
        {
            return (wmi2String(getAsDatetime("InstallDate")));
        }
        public string InstalledDisplayDrivers()
        {
            return (wmi2String(getAsString("InstalledDisplayDrivers")));
        }
        public string LastErrorCode()
        {
            return (wmi2String(getAsUint32("LastErrorCode")));
        }
        public string MaxMemorySupported()
        {
            // Reads the same property twice. The first read is formatted by wmi2String. The second
            // is cast to ulong for getCapacidade. The result has the form first text + " in bytes
            // (" + capacity text + ")".
            return (wmi2String(getAsUint32("MaxMemorySupported")) + " in bytes (" + getCapacidade((ulong)getAsUint32("MaxMemorySupported")) + ")");
        }
        public string MaxNumberControlled()
        {
            return (wmi2String(getAsUint32("MaxNumberControlled")));
        }
        public string MaxRefreshRate()
        {
            return (wmi2String(getAsUint32("MaxRefreshRate")));
        }
        public string MinRefreshRate()
        {
            return (wmi2String(getAsUint32("MinRefreshRate")));
        }
        public string Monochrome()
        {
            return (wmi2String(getAsBoolean("Monochrome")));
        }
        public string Name()
        {
            return (wmi2String(getAsString("Name")));
        }
        public string NumberOfColorPlanes()
        {
            // A 16-bit count formatted plainly. Per its description, 0 stands for a configuration
            // where color planes do not apply.
            return (wmi2String(getAsUint16("NumberOfColorPlanes")));
        }
        public string NumberOfVideoPages()
        {
            return (wmi2String(getAsUint32("NumberOfVideoPages")));
        }
        public string PNPDeviceID()
        {
            return (wmi2String(getAsString("PNPDeviceID")));
        }
        public string PowerManagementCapabilities()
        {
            // An array of 16-bit codes translated with the 0–7 PowerManagementCapabilities table.
            return (map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities")));
        }
        public string PowerManagementSupported()
        {
            return (wmi2String(getAsBoolean("PowerManagementSupported")));
        }
        public string ProtocolSupported()
        {
            // Read as one 16-bit code, not an array, and translated with the 1–47
            // ProtocolSupported table.
            return (map2String(getAsUint16("ProtocolSupported"), getMap("ProtocolSupported")));
        }
        public string ReservedSystemPaletteEntries()
        {
            return (wmi2String(getAsUint32("ReservedSystemPaletteEntries")));
        }
        public string SpecificationVersion()
        {
            return (wmi2String(getAsUint32("SpecificationVersion")));
        }
        public string Status()
        {
            return (wmi2String(getAsString("Status")));
        }
        public string StatusInfo()
        {
            // One 16-bit code translated with the 1–5 StatusInfo table.
            return (map2String(getAsUint16("StatusInfo"), getMap("StatusInfo")));
        }
        public string SystemCreationClassName()
        {
            return (wmi2String(getAsString("SystemCreationClassName")));
        }
        public string SystemName()
        {
            return (wmi2String(getAsString("SystemName")));
        }
        public string SystemPaletteEntries()
        {
            return (wmi2String(getAsUint32("SystemPaletteEntries")));
        }
        public string TimeOfLastReset()
        {
            return (wmi2String(getAsDatetime("TimeOfLastReset")));
        }
        public string VideoArchitecture()
        {
            // Read as 16-bit, which holds the outlying code 160 as well as 1 through 12.
            return (map2String(getAsUint16("VideoArchitecture"), getMap("VideoArchitecture")));
        }
        public string VideoMemoryType()
        {
            // One 16-bit code translated with the 1–13 VideoMemoryType table.
            return (map2String(getAsUint16("VideoMemoryType"), getMap("VideoMemoryType")));
        }
        public string VideoMode()
        {
            // A 16-bit mode number formatted plainly; VideoMode has no code table.
            return (wmi2String(getAsUint16("VideoMode")));
        }
        public string VideoModeDescription()
        {
            return (wmi2String(getAsString("VideoModeDescription")));
        }
        /// <summary>
        /// Rebuilds the inherited mapObjects table with one formatted entry per property and
        /// returns it. Each accessor reads the value current at the time of this call, so calling
        /// ToList again refreshes every entry.
        /// </summary>
        public override Hashtable ToList()
        {
            // Clearing first ensures that entries from an earlier call do not remain. The returned
            // table is the same shared instance every time, so a caller holding an earlier result
            // sees it emptied and refilled.
            mapObjects.Clear();
            // The calls run in a fixed alphabetical order matching the keys in mapComments. Each
            // key is the exact name getComment expects, so a caller can look up a description for
            // every key in the result.
            addToHashtable("AcceleratorCapabilities", AcceleratorCapabilities());
            addToHashtable("AdapterCompatibility", AdapterCompatibility());
            addToHashtable("AdapterDACType", AdapterDACType());
            addToHashtable("AdapterRAM", AdapterRAM());
            addToHashtable("Availability", Availability());
            addToHashtable("CapabilityDescriptions", CapabilityDescriptions());
            addToHashtable("Caption", Caption());
            addToHashtable("ColorTableEntries", ColorTableEntries());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("CurrentBitsPerPixel", CurrentBitsPerPixel());
            addToHashtable("CurrentHorizontalResolution", CurrentHorizontalResolution());
            addToHashtable("CurrentNumberOfColors", CurrentNumberOfColors());
            addToHashtable("CurrentNumberOfColumns", CurrentNumberOfColumns());
            addToHashtable("CurrentNumberOfRows", CurrentNumberOfRows());
            addToHashtable("CurrentRefreshRate", CurrentRefreshRate());
            addToHashtable("CurrentScanMode", CurrentScanMode());
            addToHashtable("CurrentVerticalResolution", CurrentVerticalResolution());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("DeviceSpecificPens", DeviceSpecificPens());
            addToHashtable("DitherType", DitherType());
            addToHashtable("DriverDate", DriverDate());
            addToHashtable("DriverVersion", DriverVersion());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ICMIntent", ICMIntent());
            addToHashtable("ICMMethod", ICMMethod());
            addToHashtable("InfFilename", InfFilename());
            addToHashtable("InfSection", InfSection());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("InstalledDisplayDrivers", InstalledDisplayDrivers());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("MaxMemorySupported", MaxMemorySupported());
            addToHashtable("MaxNumberControlled", MaxNumberControlled());
            addToHashtable("MaxRefreshRate", MaxRefreshRate());
            addToHashtable("MinRefreshRate", MinRefreshRate());
            addToHashtable("Monochrome", Monochrome());
            addToHashtable("Name", Name());
            addToHashtable("NumberOfColorPlanes", NumberOfColorPlanes());
            addToHashtable("NumberOfVideoPages", NumberOfVideoPages());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("ProtocolSupported", ProtocolSupported());
            addToHashtable("ReservedSystemPaletteEntries", ReservedSystemPaletteEntries());
            addToHashtable("SpecificationVersion", SpecificationVersion());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            addToHashtable("SystemPaletteEntries", SystemPaletteEntries());
            addToHashtable("TimeOfLastReset", TimeOfLastReset());
            addToHashtable("VideoArchitecture", VideoArchitecture());
            addToHashtable("VideoMemoryType", VideoMemoryType());
            addToHashtable("VideoMode", VideoMode());
            addToHashtable("VideoModeDescription", VideoModeDescription());
            // Returns the field itself rather than a copy, so later changes to mapObjects are
            // visible through this reference.
            return (mapObjects);
        }

        /// <summary>
        /// The signature matches the ObjectReady event of System.Management's
        /// ManagementOperationObserver, which delivers one result object per call. Each object is
        /// stored under its own line key.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string key = "L{0}";
            // The format fills the placeholder with the inherited count and then increments it. If
            // count is 0, this call produces "L0" and the next call produces "L1", so each
            // delivered object gets a distinct key.
            key = string.Format(key, count++);
            // NewObject is the object delivered by this event, and it is passed along with the
            // line key to the inherited addMoToMapLine.
            addMoToMapLine(key, obj.NewObject);
        }
    }
}
