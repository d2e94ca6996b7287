using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Wraps one WMI class, Win32_BIOS. The query runs in getAllProperties, and each public method
    /// then returns one property as text, with coded values turned into names through the
    /// hashtables below.
    /// </summary>
    public class BIOS : WMIBase
    {
        // obtém todas as informações deste objeto
        public override void getAllProperties(string sComputer)
        {
            // The WMI class name is hard-coded here and is separate from win32ClassName, which the
            // constructor sets without the "Win32_" prefix. Both must stay in step if this wrapper
            // is pointed at another class.
            getInfo("Win32_BIOS", getHostAddresses(sComputer));
        }
        /// <summary>
        /// Looks the key up in mapComments only. A key with no entry returns null from the
        /// Hashtable, so ToString throws a NullReferenceException instead of giving back an empty
        /// comment.
        /// </summary>
        public override string getComment(string key)
        {
            // The valid keys are exactly the property names filled in by initializeMaps, and they
            // are matched case-sensitively.
            return mapComments[key].ToString();
        }

        // inicializa os maps com os valores do MSDN
        // os valores de cada chave estão em:
        //      https://msdn.microsoft.com/en-us/library/aa394077(v=vs.85).aspx
        Hashtable mapBiosCharacteristics = new Hashtable();
        /// <summary>
        /// Holds the codes 0 to 3 for SoftwareElementState, keyed by boxed int.
        /// </summary>
        Hashtable mapSoftwareElementState = new Hashtable();
        /// <summary>
        /// Holds the codes 0 to 61 for TargetOperatingSystem. A code outside that range has no
        /// entry, so how it shows depends on map2String.
        /// </summary>
        Hashtable mapTargetOperatingSystem = new Hashtable();
        /// <summary>
        /// Holds one description per property, keyed by the same names that ToList uses.
        /// </summary>
        Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The maps are filled before anything else can read them, so getMap and getComment only
        /// work on an instance built through this constructor.
        /// </summary>
        public BIOS() : base()
        {
            // Must run before any lookup. Every getter that translates codes depends on these
            // tables being filled.
            initializeMaps();

            // o nome do objeto Win32 é o mesmo deste objeto, ou pode retirar o Win32_ para esta nova classe
            win32ClassName = "BIOS";
        }
        /// <summary>
        /// Ties a property name to its table of code names. Any other name gives null, which leaves
        /// map2String without a table to translate with.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            // The case labels must match the property names given to map2String exactly, including
            // case.
            switch (typeWmi)
            {
                // The only array-valued code table. Each element of the UInt16 array is looked up
                // on its own.
                case "BiosCharacteristics":
                    return mapBiosCharacteristics;
                case "SoftwareElementState":
                    return mapSoftwareElementState;
                case "TargetOperatingSystem":
                    return mapTargetOperatingSystem;
                // Properties with no coded values never reach this method, so null here means
                // there is nothing to translate.
                default:
                    return null;
            }
        }
        /// <summary>
        /// Public, so calling it again just rewrites the same entries. Because the keys are int
        /// literals, the codes that come back must be converted to int before lookup, or a boxed
        /// ushort will not match them.
        /// </summary>
        public void initializeMaps()
        {
            // Codes 0 to 63 are all listed. Several entries repeat "Reserved" text, so names alone
            // cannot tell those codes apart.
            mapBiosCharacteristics[0] = "Reserved";
            mapBiosCharacteristics[1] = "Reserved";
            mapBiosCharacteristics[2] = "Unknown";
            mapBiosCharacteristics[3] = "BIOS Characteristics Not Supported";
            mapBiosCharacteristics[4] = "ISA is supported";
            mapBiosCharacteristics[5] = "MCA is supported";
            mapBiosCharacteristics[6] = "EISA is supported";
            mapBiosCharacteristics[7] = "PCI is supported";
            mapBiosCharacteristics[8] = "PC Card (PCMCIA) is supported";
            mapBiosCharacteristics[9] = "Plug and Play is supported";
            mapBiosCharacteristics[10] = "APM is supported";
            mapBiosCharacteristics[11] = "BIOS is Upgradable (Flash)";
            mapBiosCharacteristics[12] = "BIOS shadowing is allowed";
            mapBiosCharacteristics[13] = "VL-VESA is supported";
            mapBiosCharacteristics[14] = "ESCD support is available";
            mapBiosCharacteristics[15] = "Boot from CD is supported";
            mapBiosCharacteristics[16] = "Selectable Boot is supported";
            mapBiosCharacteristics[17] = "BIOS ROM is socketed";
            mapBiosCharacteristics[18] = "Boot From PC Card (PCMCIA) is supported";
            mapBiosCharacteristics[19] = "EDD (Enhanced Disk Drive) Specification is supported";
            mapBiosCharacteristics[20] = "Int 13h - Japanese Floppy for NEC 9800 1.2mb (3.5, 1k Bytes/Sector, 360 RPM) is supported";
            mapBiosCharacteristics[21] = "Int 13h - Japanese Floppy for Toshiba 1.2mb (3.5, 360 RPM) is supported";
            mapBiosCharacteristics[22] = "Int 13h - 5.25 / 360 KB Floppy Services are supported";
            mapBiosCharacteristics[23] = "Int 13h - 5.25 /1.2MB Floppy Services are supported";
            mapBiosCharacteristics[24] = "Int 13h - 3.5 / 720 KB Floppy Services are supported";
            mapBiosCharacteristics[25] = "Int 13h - 3.5 / 2.88 MB Floppy Services are supported";
            mapBiosCharacteristics[26] = "Int 5h, Print Screen Service is supported";
            mapBiosCharacteristics[27] = "Int 9h, 8042 Keyboard services are supported";
            mapBiosCharacteristics[28] = "Int 14h, Serial Services are supported";
            mapBiosCharacteristics[29] = "Int 17h, printer services are supported";
            mapBiosCharacteristics[30] = "Int 10h, CGA/Mono Video Services are supported";
            mapBiosCharacteristics[31] = "NEC PC-98";
            mapBiosCharacteristics[32] = "ACPI is supported";
            mapBiosCharacteristics[33] = "USB Legacy is supported";
            mapBiosCharacteristics[34] = "AGP is supported";
            mapBiosCharacteristics[35] = "I2O boot is supported";
            mapBiosCharacteristics[36] = "LS-120 boot is supported";
            mapBiosCharacteristics[37] = "ATAPI ZIP Drive boot is supported";
            mapBiosCharacteristics[38] = "1394 boot is supported";
            mapBiosCharacteristics[39] = "Smart Battery is supported";
            mapBiosCharacteristics[40] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[41] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[42] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[43] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[44] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[45] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[46] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[47] = "Reserved for BIOS vendor";
            mapBiosCharacteristics[48] = "Reserved for system vendor";
            mapBiosCharacteristics[49] = "Reserved for system vendor";
            mapBiosCharacteristics[50] = "Reserved for system vendor";
            mapBiosCharacteristics[51] = "Reserved for system vendor";
            mapBiosCharacteristics[52] = "Reserved for system vendor";
            mapBiosCharacteristics[53] = "Reserved for system vendor";
            mapBiosCharacteristics[54] = "Reserved for system vendor";
            mapBiosCharacteristics[55] = "Reserved for system vendor";
            mapBiosCharacteristics[56] = "Reserved for system vendor";
            mapBiosCharacteristics[57] = "Reserved for system vendor";
            mapBiosCharacteristics[58] = "Reserved for system vendor";
            mapBiosCharacteristics[59] = "Reserved for system vendor";
            mapBiosCharacteristics[60] = "Reserved for system vendor";
            mapBiosCharacteristics[61] = "Reserved for system vendor";
            mapBiosCharacteristics[62] = "Reserved for system vendor";
            mapBiosCharacteristics[63] = "Reserved for system vendor";

            // Only four states exist, 0 to 3, and any other value has no name here.
            mapSoftwareElementState[0] = "Deployable";
            mapSoftwareElementState[1] = "Installable";
            mapSoftwareElementState[2] = "Executable";
            mapSoftwareElementState[3] = "Running";

            // Code 1, "Other", is the case in which OtherTargetOS is expected to hold the real
            // system name.
            mapTargetOperatingSystem[0] = "Unknown";
            mapTargetOperatingSystem[1] = "Other";
            mapTargetOperatingSystem[2] = "MACOS";
            mapTargetOperatingSystem[3] = "ATTUNIX";
            mapTargetOperatingSystem[4] = "DGUX";
            mapTargetOperatingSystem[5] = "DECNT";
            mapTargetOperatingSystem[6] = "Digital Unix";
            mapTargetOperatingSystem[7] = "OpenVMS";
            mapTargetOperatingSystem[8] = "HPUX";
            mapTargetOperatingSystem[9] = "AIX";
            mapTargetOperatingSystem[10] = "MVS";
            mapTargetOperatingSystem[11] = "OS400";
            mapTargetOperatingSystem[12] = "OS/2";
            mapTargetOperatingSystem[13] = "JavaVM";
            mapTargetOperatingSystem[14] = "MSDOS";
            mapTargetOperatingSystem[15] = "WIN3x";
            mapTargetOperatingSystem[16] = "WIN95";
            mapTargetOperatingSystem[17] = "WIN98";
            mapTargetOperatingSystem[18] = "WINNT";
            mapTargetOperatingSystem[19] = "WINCE";
            mapTargetOperatingSystem[20] = "NCR3000";
            mapTargetOperatingSystem[21] = "NetWare";
            mapTargetOperatingSystem[22] = "OSF";
            mapTargetOperatingSystem[23] = "DC/OS";
            mapTargetOperatingSystem[24] = "Reliant UNIX";
            mapTargetOperatingSystem[25] = "SCO UnixWare";
            mapTargetOperatingSystem[26] = "SCO OpenServer";
            mapTargetOperatingSystem[27] = "Sequent";
            mapTargetOperatingSystem[28] = "IRIX";
            mapTargetOperatingSystem[29] = "Solaris";
            mapTargetOperatingSystem[30] = "SunOS";
            mapTargetOperatingSystem[31] = "U6000";
            mapTargetOperatingSystem[32] = "ASERIES";
            mapTargetOperatingSystem[33] = "TandemNSK";
            mapTargetOperatingSystem[34] = "TandemNT";
            mapTargetOperatingSystem[35] = "BS2000";
            mapTargetOperatingSystem[36] = "LINUX";
            mapTargetOperatingSystem[37] = "Lynx";
            mapTargetOperatingSystem[38] = "XENIX";
            mapTargetOperatingSystem[39] = "VM/ESA";
            mapTargetOperatingSystem[40] = "Interactive UNIX";
            mapTargetOperatingSystem[41] = "BSDUNIX";
            mapTargetOperatingSystem[42] = "FreeBSD";
            mapTargetOperatingSystem[43] = "NetBSD";
            mapTargetOperatingSystem[44] = "GNU Hurd";
            mapTargetOperatingSystem[45] = "OS9";
            mapTargetOperatingSystem[46] = "MACH Kernel";
            mapTargetOperatingSystem[47] = "Inferno";
            mapTargetOperatingSystem[48] = "QNX";
            mapTargetOperatingSystem[49] = "EPOC";
            mapTargetOperatingSystem[50] = "IxWorks";
            mapTargetOperatingSystem[51] = "VxWorks";
            mapTargetOperatingSystem[52] = "MiNT";
            mapTargetOperatingSystem[53] = "BeOS";
            mapTargetOperatingSystem[54] = "HP MPE";
            mapTargetOperatingSystem[55] = "NextStep";
            mapTargetOperatingSystem[56] = "PalmPilot";
            mapTargetOperatingSystem[57] = "Rhapsody";
            mapTargetOperatingSystem[58] = "Windows 2000";
            mapTargetOperatingSystem[59] = "Dedicated";
            mapTargetOperatingSystem[60] = "VSE";
            mapTargetOperatingSystem[61] = "TPF";

            // These texts are only shown by getComment and never take part in reading values.
            // Editing them changes descriptions, not data.
            mapComments["BiosCharacteristics"] = "Array of BIOS characteristics supported by the system as defined by the System Management BIOS Reference Specification.";
            mapComments["BIOSVersion"] = "Windows Server\u00A02003 and Windows\u00A0XP: Array of the complete system BIOS information. In many computers there can be several version strings that are stored in the registry and represent the system BIOS information.";
            mapComments["BuildNumber"] = "Internal identifier for this compilation of this software element. This property is inherited from CIM_SoftwareElement";
            mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
            mapComments["CodeSet"] = "Code set used by this software element. This property is inherited from CIM_SoftwareElement";
            mapComments["CurrentLanguage"] = "Name of the current BIOS language.";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["IdentificationCode"] = "Manufacturer's identifier for this software element. Often this will be a stock keeping unit (SKU) or a part number. This property is inherited from CIM_SoftwareElement";
            mapComments["InstallableLanguages"] = "Number of languages available for installation on this system. Language may determine properties such as the need for Unicode and bidirectional text.";
            mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["LanguageEdition"] = "Language edition of this software element. The language codes defined in ISO 639 should be used. Where the software element represents a multilingual or international version of a product, the string \"multilingual\" should be used. This property is inherited from CIM_SoftwareElement";
            mapComments["ListOfLanguages"] = "Array of names of available BIOS-installable languages.";
            mapComments["Manufacturer"] = "Manufacturer of this software element. This property is inherited from CIM_SoftwareElement";
            mapComments["Name"] = "Name used to identify this software element. This property is inherited from CIM_ManagedSystemElement";
            // This comment depends on code 1 in mapTargetOperatingSystem. If those codes change,
            // this text must change with them.
            mapComments["OtherTargetOS"] = "Records the manufacturer and operating system type for a software element when the TargetOperatingSystem property has a value of 1 (Other). When TargetOperatingSystem has a value of 1, OtherTargetOS must have a nonnull value. For all other values of TargetOperatingSystem , OtherTargetOS is NULL . This property is inherited from CIM_SoftwareElement";
            mapComments["PrimaryBIOS"] = "If TRUE , this is the primary BIOS of the computer system. This property is inherited from CIM_BIOSElement";
            // The raw value is a CIM datetime string. For example "20150320000000.000000+000" is
            // 20 March 2015, 00:00 UTC, and getAsDatetime converts it before it is formatted.
            mapComments["ReleaseDate"] = "Release date of the Windows BIOS in the Coordinated Universal Time (UTC) format of YYYYMMDDHHMMSS.MMMMMM(+-)OOO.";
            mapComments["SerialNumber"] = "Assigned serial number of the software element. This property is inherited from CIM_SoftwareElement";
            mapComments["SMBIOSBIOSVersion"] = "BIOS version as reported by SMBIOS.";
            mapComments["SMBIOSMajorVersion"] = "Major SMBIOS version number. This property is NULL if SMBIOS is not found.";
            mapComments["SMBIOSMinorVersion"] = "Minor SMBIOS version number. This property is NULL if SMBIOS is not found.";
            mapComments["SMBIOSPresent"] = "If true , the SMBIOS is available on this computer system.";
            mapComments["SoftwareElementID"] = "Identifier for this software element; designed to be used in conjunction with other keys to create a unique representation of this CIM_SoftwareElement instance. This property is inherited from CIM_SoftwareElement";
            mapComments["SoftwareElementState"] = "State of a software element. This property is inherited from CIM_SoftwareElement";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            // The text ends by pointing at a list that is not part of the string. The names
            // actually shown come from mapTargetOperatingSystem.
            mapComments["TargetOperatingSystem"] = "Target operating system of the owning software element. This property is inherited from CIM_SoftwareElement . The possible values for this property are as follows.";
        }
        
        /// <summary>
        /// Array of BIOS characteristics supported by the system as defined by the System Management BIOS Reference Specification.
        /// </summary>
        public string BiosCharacteristics()
        {
            // WMI gives back an array of UInt16 codes, and each code is turned into its name from
            // the table. For example {4, 7, 32} reads as ISA, PCI and ACPI support.
            return map2String(getAsArrayUint16("BiosCharacteristics"), getMap("BiosCharacteristics"));
        }
        /// <summary>
        /// Array of the complete system BIOS information. In many computers there can be several version strings that are stored in the registry and represent the system BIOS information.
        /// </summary>
        public string BIOSVersion()
        {
            // Several version strings may come back, so the array is joined into one string by
            // wmi2String.
            return wmi2String(getAsArrayString("BIOSVersion"));
        }
        /// <summary>
        /// Internal identifier for this compilation of this software element.
        /// </summary>
        public string BuildNumber()
        {
            return wmi2String(getAsString("BuildNumber"));
        }

        /// <summary>
        /// Short description  of the object—a one-line string.
        /// </summary>
        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        /// <summary>
        /// Code set used by this software element.
        /// </summary>
        public string CodeSet()
        {
            return wmi2String(getAsString("CodeSet"));
        }
        /// <summary>
        /// Name of the current BIOS language.
        /// </summary>
        public string CurrentLanguage()
        {
            return wmi2String(getAsString("CurrentLanguage"));
        }

        /// <summary>
        /// Description of the object.
        /// </summary>
        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        /// <summary>
        /// Manufacturer's identifier for this software element. Often this will be a stock keeping unit (SKU) or a part number.
        /// </summary>
        public string IdentificationCode()
        {
            return wmi2String(getAsString("IdentificationCode"));
        }
        /// <summary>
        /// Number of languages available for installation on this system.
        /// Language may determine properties such as the need for Unicode and bidirectional text.
        /// </summary>
        public string InstallableLanguages()
        {
            // A count, not a code, so it is formatted as a number with no name lookup.
            return wmi2String(getAsUint16("InstallableLanguages"));
        }

        /// <summary>
        /// Date and time the object was installed. This property does not need a value to indicate that the object is installed.
        /// </summary>
        public string InstallDate()
        {
            // Usually empty for firmware, so wmi2String must handle a null datetime.
            return wmi2String(getAsDatetime("InstallDate"));
        }
        /// <summary>
        /// Language edition of this software element. The language codes defined in ISO 639 should be used. Where the software element represents a multilingual or international version of a product, the string "multilingual" should be used.
        /// </summary>
        public string LanguageEdition()
        {
            return wmi2String(getAsString("LanguageEdition"));
        }
        /// <summary>
        /// Array of names of available BIOS-installable languages.
        /// </summary>
        public string ListOfLanguages()
        {
            return wmi2String(getAsArrayString("ListOfLanguages"));
        }

        /// <summary>
        /// Manufacturer of this software element.
        /// </summary>
        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }
        /// <summary>
        /// Name used to identify this software element.
        /// </summary>
        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }
        /// <summary>
        /// Records the manufacturer and operating system type for a software element when the TargetOperatingSystem property has a value of 1 (Other). When TargetOperatingSystem has a value of 1, OtherTargetOS must have a nonnull value. For all other values of TargetOperatingSystem , OtherTargetOS is NULL .
        /// </summary>
        public string OtherTargetOS()
        {
            return wmi2String(getAsString("OtherTargetOS"));
        }

        /// <summary>
        /// If TRUE , this is the primary BIOS of the computer system.
        /// </summary>
        public string PrimaryBIOS()
        {
            // The Boolean is turned into text, and null stays apart from false as far as
            // wmi2String keeps it apart.
            return wmi2String(getAsBoolean("PrimaryBIOS"));
        }
        /// <summary>
        /// Release date of the Windows BIOS in the Coordinated Universal Time (UTC) format of YYYYMMDDHHMMSS.MMMMMM(+-)OOO.
        /// </summary>
        public string ReleaseDate()
        {
            // Read as a datetime, not a string, so the text shown is the converted date and not
            // the raw CIM string.
            return wmi2String(getAsDatetime("ReleaseDate"));
        }
        /// <summary>
        /// Assigned serial number of the software element.
        /// </summary>
        public string SerialNumber()
        {
            return wmi2String(getAsString("SerialNumber"));
        }
        /// <summary>
        /// BIOS version as reported by SMBIOS.
        /// </summary>
        public string SMBIOSBIOSVersion()
        {
            return wmi2String(getAsString("SMBIOSBIOSVersion"));
        }
        /// <summary>
        /// Major SMBIOS version number. This property is NULL if SMBIOS is not found.
        /// </summary>
        public string SMBIOSMajorVersion()
        {
            // Null when SMBIOS is missing, so the text must allow for a null UInt16.
            return wmi2String(getAsUint16("SMBIOSMajorVersion"));
        }
        /// <summary>
        /// Minor SMBIOS version number. This property is NULL if SMBIOS is not found.
        /// </summary>
        public string SMBIOSMinorVersion()
        {
            return wmi2String(getAsUint16("SMBIOSMinorVersion"));
        }
        /// <summary>
        /// If true , the SMBIOS is available on this computer system.
        /// </summary>
        public string SMBIOSPresent()
        {
            return wmi2String(getAsBoolean("SMBIOSPresent"));
        }

        /// <summary>
        /// Identifier for this software element; designed to be used in conjunction with other keys to create a unique representation of this CIM_SoftwareElement instance.
        /// </summary>
        public string SoftwareElementID()
        {
            return wmi2String(getAsString("SoftwareElementID"));
        }
        /// <summary>
        /// State of a software element.
        /// </summary>
        public string SoftwareElementState()
        {
            // A single code rather than an array, but it goes through the same map2String path as
            // BiosCharacteristics.
            return map2String(getAsUint16("SoftwareElementState"), getMap("SoftwareElementState"));
        }

        /*
        * Current status of the object. Various operational and nonoperational statuses can be defined.
        * Operational statuses include: "OK", "Degraded", and "Pred Fail" (an element, such as a SMART-enabled
        * hard disk drive, may be functioning properly but predicting a failure in the near future).
        * Nonoperational statuses include: "Error", "Starting", "Stopping", and "Service".
        * The latter, "Service", could apply during mirror-resilvering of a disk, reload of a user permissions list,
        * or other administrative work. Not all such work is online, yet the managed element is neither "OK" nor in one of the other states.
        */
        public string Status()
        {
            // Status is free text from a fixed set of words, so no code table is needed.
            return wmi2String(getAsString("Status"));
        }
        /// <summary>
        /// Target operating system of the owning software element.
        /// </summary>
        public string TargetOperatingSystem()
        {
            // Code 1 means the real name is in OtherTargetOS, so callers need both values.
            return map2String(getAsUint16("TargetOperatingSystem"), getMap("TargetOperatingSystem"));
        }

        // retorna todas as propriedades deste objeto
        public override Hashtable ToList()
        {
            // The table is cleared first, so values from an earlier call do not stay behind. Every
            // call therefore returns the same shared instance, filled again.
            mapObjects.Clear();

            // The keys here must match the keys in mapComments so that getComment works for every
            // entry listed.
            addToHashtable("BiosCharacteristics", BiosCharacteristics());
            addToHashtable("BIOSVersion", BIOSVersion());
            addToHashtable("BuildNumber", BuildNumber());
            addToHashtable("Caption", Caption());
            addToHashtable("CodeSet", CodeSet());
            addToHashtable("CurrentLanguage", CurrentLanguage());
            addToHashtable("Description", Description());
            addToHashtable("IdentificationCode", IdentificationCode());
            addToHashtable("InstallableLanguages", InstallableLanguages());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LanguageEdition", LanguageEdition());
            addToHashtable("ListOfLanguages", ListOfLanguages());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("Name", Name());
            addToHashtable("OtherTargetOS", OtherTargetOS());
            addToHashtable("PrimaryBIOS", PrimaryBIOS());
            addToHashtable("ReleaseDate", ReleaseDate());
            addToHashtable("SerialNumber", SerialNumber());
            addToHashtable("SMBIOSBIOSVersion", SMBIOSBIOSVersion());
            addToHashtable("SMBIOSMajorVersion", SMBIOSMajorVersion());
            addToHashtable("SMBIOSMinorVersion", SMBIOSMinorVersion());
            addToHashtable("SMBIOSPresent", SMBIOSPresent());
            addToHashtable("SoftwareElementID", SoftwareElementID());
            addToHashtable("SoftwareElementState", SoftwareElementState());
            addToHashtable("Status", Status());
            addToHashtable("TargetOperatingSystem", TargetOperatingSystem());
            
            // Returns the shared field itself and not a copy, so the next call to ToList
            // overwrites what the caller holds.
            return mapObjects;
        }

        /// <summary>
        /// Handler for the asynchronous ObjectReady event. Each WMI instance is stored under its
        /// own line key.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Keys run L0, L1 and onward in the order the instances arrive. count is not reset
            // here, so numbering goes on across queries.
            string linha = string.Format("L{0}", count++);
            // Stores the whole management object, so one machine with several BIOS entries keeps
            // each of them.
            addMoToMapLine(linha, obj.NewObject);
        }
    }
}
