/*
 * Queries a computer for the WMI operating-system class and turns each property of the object it
 * reports into display text, with a description for each property. The constructor first fills
 * per-instance tables: nine map raw numeric codes to text, and one holds a description for each
 * property name. getAllProperties starts the query through inherited helpers, and MontaMapObjects
 * passes each object the query reports to addMoToMapLine under a key L0, L1 and so on. Each getter
 * reads one raw value through an inherited reader and formats it with wmi2String, or gets its code
 * table from getMap and formats it with map2String or flags2String. ToList calls every getter and
 * gathers the results into the inherited mapObjects table, whose keys getComment can describe.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Dynamic;

namespace WmiWin32Class
{
    // class Win32_OperatingSystem
    public class OperatingSystem : WMIBase
    {
        /// <summary>
        /// Each instance holds its own code-to-text tables, one per coded WMI property, plus a
        /// description for every property. Keys in the code tables are the raw numbers WMI reports.
        /// </summary>
        private Hashtable mapDataExecutionPrevention_SupportPolicy = new Hashtable();
        /// <summary>
        /// Field initializers like this one run before the base constructor and before
        /// initializeMaps, so every table already exists, empty, when the constructor body fills
        /// it. Because these are instance fields, each new object builds its own tables holding the
        /// same entries.
        /// </summary>
        private Hashtable mapForegroundApplicationBoost = new Hashtable();
        private Hashtable mapLargeSystemCache = new Hashtable();
        private Hashtable mapOperatingSystemSKU = new Hashtable();
        /// <summary>
        /// Keys are sparse, running from 1 to 20490 with gaps, and only the identifiers listed in
        /// initializeMaps have text. OSLanguage() hands this table to map2String together with the
        /// value read as 32 bits.
        /// </summary>
        private Hashtable mapOSLanguage = new Hashtable();
        /// <summary>
        /// Read by flags2String rather than map2String, because each key is one bit and a reported
        /// value may set several bits at once.
        /// </summary>
        private Hashtable mapOSProductSuite = new Hashtable();
        /// <summary>
        /// The only code table whose property is read as 16 bits before the lookup.
        /// </summary>
        private Hashtable mapOSType = new Hashtable();
        private Hashtable mapProductType = new Hashtable();
        /// <summary>
        /// Like mapOSProductSuite, this table goes to flags2String, so its keys are single bits, 1
        /// through 1024, one per flag.
        /// </summary>
        private Hashtable mapSuiteMask = new Hashtable();


        /// <summary>
        /// Keyed by WMI property name; holds the display description for each property.
        /// </summary>
        private Hashtable mapComments = new Hashtable();


        /// <summary>
        /// The query always uses the full WMI class name Win32_OperatingSystem, not the shorter
        /// win32ClassName set in the constructor.
        /// </summary>
        public override void getAllProperties(String sComputer)
        {

            // The computer name reaches the query only through getHostAddresses, whose result is
            // passed straight to getInfo. Nothing is returned here. The handler in this class that
            // takes each reported object is MontaMapObjects, which receives ObjectReady event
            // arguments.
            getInfo("Win32_OperatingSystem", getHostAddresses(sComputer));
            
        }
        /// <summary>
        /// mapComments[key] is null for a key that was never stored, and calling ToString on it
        /// then throws NullReferenceException. Only property names set in initializeMaps are valid
        /// here.
        /// </summary>
        public override String getComment(String key)
        {
            // A Hashtable compares string keys with ordinary string equality, which is
            // case-sensitive, so "caption" does not find the "Caption" entry and ends in the null
            // case as well. Every stored value is a string, so ToString returns the description
            // text itself.
            return mapComments[key].ToString();
        }
        /// <summary>
        /// Gives the code-to-text table for one of the nine coded properties, matched by WMI
        /// property name. Any other name returns null, so only those nine getters pass a result
        /// from here to map2String.
        /// </summary>
        private Hashtable getMap(String typeWmi)
        {

            // A C# switch on a string matches exact, case-sensitive text. Each getter that calls
            // getMap passes its own property name, so OSType(), for example, gets mapOSType. A new
            // coded property needs a table field, entries in initializeMaps and a case here;
            // without the case, getMap returns null for it.
            switch (typeWmi)
            {

                //Property
                case "DataExecutionPrevention_SupportPolicy": return mapDataExecutionPrevention_SupportPolicy;

                //Property
                case "ForegroundApplicationBoost": return mapForegroundApplicationBoost;

                //Property
                case "LargeSystemCache": return mapLargeSystemCache;

                //Property
                case "OperatingSystemSKU": return mapOperatingSystemSKU;

                //Property
                case "OSLanguage": return mapOSLanguage;

                //Property
                case "OSProductSuite": return mapOSProductSuite;

                //Property
                case "OSType": return mapOSType;

                //Property
                case "ProductType": return mapProductType;

                //Property
                case "SuiteMask": return mapSuiteMask;
            }
            // Reached for any unlisted name, including null, because a switch on a null string
            // matches none of these cases and does not throw.
            return null;
        }

        /// <summary>
        /// The tables are filled before anything reads them, so every getter and getComment can use
        /// them as soon as the object exists.
        /// </summary>
        public OperatingSystem() : base()
        {
            // Runs only after base() has finished. The tables are filled before win32ClassName is
            // set, and neither step reads the other's result.
            initializeMaps();
            this.win32ClassName = "OperatingSystem";

        }
        /// <summary>
        /// Only assigns by key, so calling it again overwrites the same entries with the same text
        /// and adds nothing new.
        /// </summary>
        public void initializeMaps()
        {
            // Only policy codes 0 to 3 have text.
            mapDataExecutionPrevention_SupportPolicy[0] = "DEP is turned off for all 32-bit applications on the computer with no exceptions. This setting is not available for the user interface.";
            mapDataExecutionPrevention_SupportPolicy[1] = "DEP is enabled  for all 32-bit applications on the computer. This setting is not available for the user interface.";
            mapDataExecutionPrevention_SupportPolicy[2] = "DEP is enabled for a limited number of binaries, the kernel, and all Windows-based services. However, it is off by default for all 32-bit applications. A user or administrator must explicitly choose either the AlwaysOn or the OptOut setting before DEP can be applied to 32-bit applications.";
            // Code 3 is the highest key. DataExecutionPrevention_SupportPolicy() reads the value
            // as 8 bits, so any code from 4 to 255 reaches map2String with no entry here.
            mapDataExecutionPrevention_SupportPolicy[3] = "DEP is enabled by default for all 32-bit applications. A user or administrator can explicitly remove support for a 32-bit application by adding the application to an exceptions list.";
            // Codes 0 to 2 only; mapComments explains what each level does to the time slice.
            mapForegroundApplicationBoost[0] = "None";
            mapForegroundApplicationBoost[1] = "Minimum";
            // The "(Default)" in the text for code 2 agrees with the ForegroundApplicationBoost
            // description in mapComments, which names 2 as the default and gives it a quantum
            // boost of 18.
            mapForegroundApplicationBoost[2] = "(Default) Maximum";
            // Only 0 and 1 have text. The property applies only to older systems, as its
            // description in mapComments notes.
            mapLargeSystemCache[0] = "Optimize memory for applications.";
            // LargeSystemCache() reads this property as 32 bits, so any value other than 0 or 1
            // has no text here.
            mapLargeSystemCache[1] = "Optimize memory for system performance.";
            // SKU codes 0 to 25 only; a higher SKU number has no name in this table.
            mapOperatingSystemSKU[0] = "Undefined";
            mapOperatingSystemSKU[1] = "Ultimate Edition";
            mapOperatingSystemSKU[2] = "Home Basic Edition";
            mapOperatingSystemSKU[3] = "Home Premium Edition";
            mapOperatingSystemSKU[4] = "Enterprise Edition";
            mapOperatingSystemSKU[5] = "Home Basic N Edition";
            mapOperatingSystemSKU[6] = "Business Edition";
            mapOperatingSystemSKU[7] = "Standard Server Edition";
            mapOperatingSystemSKU[8] = "Datacenter Server Edition";
            mapOperatingSystemSKU[9] = "Small Business Server Edition";
            mapOperatingSystemSKU[10] = "Enterprise Server Edition";
            mapOperatingSystemSKU[11] = "Starter Edition";
            mapOperatingSystemSKU[12] = "Datacenter Server Core Edition";
            // Codes are not grouped by product family. The core variants at 12, 13 and 14 pair
            // with the editions at 8, 7 and 10, so related editions cannot be found by a range of
            // codes.
            mapOperatingSystemSKU[13] = "Standard Server Core Edition";
            mapOperatingSystemSKU[14] = "Enterprise Server Core Edition";
            mapOperatingSystemSKU[15] = "Enterprise Server Edition for Itanium-Based Systems";
            mapOperatingSystemSKU[16] = "Business N Edition";
            mapOperatingSystemSKU[17] = "Web Server Edition";
            mapOperatingSystemSKU[18] = "Cluster Server Edition";
            mapOperatingSystemSKU[19] = "Home Server Edition";
            mapOperatingSystemSKU[20] = "Storage Express Server Edition";
            mapOperatingSystemSKU[21] = "Storage Standard Server Edition";
            mapOperatingSystemSKU[22] = "Storage Workgroup Server Edition";
            mapOperatingSystemSKU[23] = "Storage Enterprise Server Edition";
            mapOperatingSystemSKU[24] = "Server For Small Business Edition";
            mapOperatingSystemSKU[25] = "Small Business Server Premium Edition";
            // Keys are Windows language identifiers: the low 10 bits hold the primary language and
            // the high 6 bits hold the sublanguage. For example, 1033 is 0x0409 (English,
            // sublanguage 1, United States) and 2057 is 0x0809 (English, sublanguage 2, United
            // Kingdom). Keys 1, 4 and 9 have sublanguage 0, so they name only the language.
            mapOSLanguage[1] = "Arabic";
            mapOSLanguage[4] = "Chinese (Simplified)– China";
            mapOSLanguage[9] = "English";
            mapOSLanguage[1025] = "Arabic – Saudi Arabia";
            mapOSLanguage[1026] = "Bulgarian";
            mapOSLanguage[1027] = "Catalan";
            mapOSLanguage[1028] = "Chinese (Traditional)  – Taiwan";
            mapOSLanguage[1029] = "Czech";
            mapOSLanguage[1030] = "Danish";
            mapOSLanguage[1031] = "German – Germany";
            mapOSLanguage[1032] = "Greek";
            mapOSLanguage[1033] = "English – United States";
            // 1034 is 0x040A, which is primary language 10 with sublanguage 1. Further down, 3082
            // is 0x0C0A, the same primary language with sublanguage 3, and 2058 is sublanguage 2.
            mapOSLanguage[1034] = "Spanish – Traditional Sort";
            mapOSLanguage[1035] = "Finnish";
            mapOSLanguage[1036] = "French – France";
            mapOSLanguage[1037] = "Hebrew";
            mapOSLanguage[1038] = "Hungarian";
            mapOSLanguage[1039] = "Icelandic";
            mapOSLanguage[1040] = "Italian – Italy";
            mapOSLanguage[1041] = "Japanese";
            mapOSLanguage[1042] = "Korean";
            mapOSLanguage[1043] = "Dutch – Netherlands";
            mapOSLanguage[1044] = "Norwegian – Bokmal";
            mapOSLanguage[1045] = "Polish";
            mapOSLanguage[1046] = "Portuguese – Brazil";
            mapOSLanguage[1047] = "Rhaeto-Romanic";
            mapOSLanguage[1048] = "Romanian";
            mapOSLanguage[1049] = "Russian";
            mapOSLanguage[1050] = "Croatian";
            mapOSLanguage[1051] = "Slovak";
            mapOSLanguage[1052] = "Albanian";
            mapOSLanguage[1053] = "Swedish";
            mapOSLanguage[1054] = "Thai";
            mapOSLanguage[1055] = "Turkish";
            mapOSLanguage[1056] = "Urdu";
            mapOSLanguage[1057] = "Indonesian";
            mapOSLanguage[1058] = "Ukrainian";
            mapOSLanguage[1059] = "Belarusian";
            mapOSLanguage[1060] = "Slovenian";
            mapOSLanguage[1061] = "Estonian";
            mapOSLanguage[1062] = "Latvian";
            mapOSLanguage[1063] = "Lithuanian";
            mapOSLanguage[1065] = "Persian";
            mapOSLanguage[1066] = "Vietnamese";
            mapOSLanguage[1069] = "Basque (Basque)";
            mapOSLanguage[1070] = "Serbian";
            mapOSLanguage[1071] = "Macedonian (Macedonia (FYROM))";
            mapOSLanguage[1072] = "Sutu";
            mapOSLanguage[1073] = "Tsonga";
            mapOSLanguage[1074] = "Tswana";
            mapOSLanguage[1076] = "Xhosa";
            mapOSLanguage[1077] = "Zulu";
            mapOSLanguage[1078] = "Afrikaans";
            mapOSLanguage[1080] = "Faeroese";
            mapOSLanguage[1081] = "Hindi";
            mapOSLanguage[1082] = "Maltese";
            mapOSLanguage[1084] = "Scottish Gaelic (United Kingdom)";
            mapOSLanguage[1085] = "Yiddish";
            mapOSLanguage[1086] = "Malay – Malaysia";
            // 2049 is 2048 + 1, which is sublanguage 2 of primary language 1; key 1 alone names
            // that language. Each later entry for the same language adds another 1024, from 3073
            // up to 16385, which is sublanguage 16.
            mapOSLanguage[2049] = "Arabic – Iraq";
            // 2052 is 2048 + 4, which is sublanguage 2 of primary language 4; key 4 names that
            // language by itself. 3076 and 4100 are sublanguages 3 and 4 of the same language.
            mapOSLanguage[2052] = "Chinese (Simplified) – PRC";
            mapOSLanguage[2055] = "German – Switzerland";
            mapOSLanguage[2057] = "English – United Kingdom";
            mapOSLanguage[2058] = "Spanish – Mexico";
            mapOSLanguage[2060] = "French – Belgium";
            mapOSLanguage[2064] = "Italian – Switzerland";
            mapOSLanguage[2067] = "Dutch – Belgium";
            mapOSLanguage[2068] = "Norwegian – Nynorsk";
            mapOSLanguage[2070] = "Portuguese – Portugal";
            mapOSLanguage[2072] = "Romanian – Moldova";
            mapOSLanguage[2073] = "Russian – Moldova";
            mapOSLanguage[2074] = "Serbian – Latin";
            mapOSLanguage[2077] = "Swedish – Finland";
            mapOSLanguage[3073] = "Arabic – Egypt";
            mapOSLanguage[3076] = "Chinese (Traditional) – Hong Kong SAR";
            mapOSLanguage[3079] = "German – Austria";
            mapOSLanguage[3081] = "English – Australia";
            mapOSLanguage[3082] = "Spanish – International Sort";
            mapOSLanguage[3084] = "French – Canada";
            mapOSLanguage[3098] = "Serbian – Cyrillic";
            mapOSLanguage[4097] = "Arabic – Libya";
            mapOSLanguage[4100] = "Chinese (Simplified) – Singapore";
            mapOSLanguage[4103] = "German – Luxembourg";
            mapOSLanguage[4105] = "English – Canada";
            mapOSLanguage[4106] = "Spanish – Guatemala";
            mapOSLanguage[4108] = "French – Switzerland";
            mapOSLanguage[5121] = "Arabic – Algeria";
            mapOSLanguage[5127] = "German – Liechtenstein";
            mapOSLanguage[5129] = "English – New Zealand";
            mapOSLanguage[5130] = "Spanish – Costa Rica";
            mapOSLanguage[5132] = "French – Luxembourg";
            mapOSLanguage[6145] = "Arabic – Morocco";
            mapOSLanguage[6153] = "English – Ireland";
            mapOSLanguage[6154] = "Spanish – Panama";
            mapOSLanguage[7169] = "Arabic – Tunisia";
            mapOSLanguage[7177] = "English – South Africa";
            mapOSLanguage[7178] = "Spanish – Dominican Republic";
            mapOSLanguage[8193] = "Arabic – Oman";
            mapOSLanguage[8201] = "English – Jamaica";
            mapOSLanguage[8202] = "Spanish – Venezuela";
            mapOSLanguage[9217] = "Arabic – Yemen";
            mapOSLanguage[9226] = "Spanish – Colombia";
            mapOSLanguage[10241] = "Arabic – Syria";
            mapOSLanguage[10249] = "English – Belize";
            mapOSLanguage[10250] = "Spanish – Peru";
            mapOSLanguage[11265] = "Arabic – Jordan";
            mapOSLanguage[11273] = "English – Trinidad";
            mapOSLanguage[11274] = "Spanish – Argentina";
            mapOSLanguage[12289] = "Arabic – Lebanon";
            mapOSLanguage[12298] = "Spanish – Ecuador";
            mapOSLanguage[13313] = "Arabic – Kuwait";
            mapOSLanguage[13322] = "Spanish – Chile";
            mapOSLanguage[14337] = "Arabic – U.A.E.";
            mapOSLanguage[14346] = "Spanish – Uruguay";
            mapOSLanguage[15361] = "Arabic – Bahrain";
            mapOSLanguage[15370] = "Spanish – Paraguay";
            mapOSLanguage[16385] = "Arabic – Qatar";
            mapOSLanguage[16394] = "Spanish – Bolivia";
            mapOSLanguage[17418] = "Spanish – El Salvador";
            mapOSLanguage[18442] = "Spanish – Honduras";
            mapOSLanguage[19466] = "Spanish – Nicaragua";
            // The largest key, 20490, is 20 × 1024 + 10, which is sublanguage 20 of primary
            // language 10, the same language as 1034. It fits in 16 bits, but OSLanguage() reads
            // the value as 32 bits.
            mapOSLanguage[20490] = "Spanish – Puerto Rico";
            // Keys are single bits from 1 to 16384, and 2048 and 4096 have no entry. The property
            // itself is a sum of bits: 146 is 128 + 16 + 2, which means Data Center, Terminal
            // Services and Enterprise. Each text joins the current description with the label used
            // on Windows Server 2003 and Windows XP.
            mapOSProductSuite[1] = "Microsoft Small Business Server was once installed, but may have been upgraded to another version of Windows." + "Windows Server\u00A02003 and Windows\u00A0XP: Small Business";
            mapOSProductSuite[2] = "Windows Server\u00A02008 Enterprise or Windows Server\u00A02003, Enterprise Edition is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: Enterprise";
            mapOSProductSuite[4] = "Windows BackOffice components are installed." + "Windows Server\u00A02003 and Windows\u00A0XP: BackOffice";
            mapOSProductSuite[8] = "Communication Server is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: Communication Server";
            mapOSProductSuite[16] = "Terminal Services is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: Terminal Services";
            mapOSProductSuite[32] = "Microsoft Small Business Server is installed with the restrictive client license." + "Windows Server\u00A02003 and Windows\u00A0XP: Small Business (Restricted)";
            mapOSProductSuite[64] = "Windows\u00A0XP Embedded is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: Embedded NT";
            mapOSProductSuite[128] = "Windows Server\u00A02008 Datacenter, Windows Server\u00A02003, Datacenter Edition, or  is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: Data Center";
            // From key 256 upward, the second half of each text reports that the older systems
            // have no such value. Keys 1 to 128 instead give the older label there.
            mapOSProductSuite[256] = "Terminal Services is installed, but only one interactive session is supported." + "Windows Server\u00A02003 and Windows\u00A0XP: This value is not available.";
            mapOSProductSuite[512] = "Windows\u00A0XP Home Edition is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: This value is not available.";
            mapOSProductSuite[1024] = "Windows Server\u00A02003, Web Edition is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: This value is not available.";
            // 8192 is bit 13 and 16384 is bit 14. Bits 11 and 12 are skipped, so a reported value
            // with either of them set has no text in this table for that bit.
            mapOSProductSuite[8192] = "Windows Storage Server 2003 R2 is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: This value is not available.";
            mapOSProductSuite[16384] = "Windows Server\u00A02003, Compute Cluster Edition is installed." + "Windows Server\u00A02003 and Windows\u00A0XP: This value is not available.";
            // Contiguous codes 0 to 57; a higher type code has no name in this table.
            mapOSType[0] = "Unknown";
            mapOSType[1] = "Other";
            mapOSType[2] = "MACROS";
            mapOSType[3] = "ATTUNIX";
            mapOSType[4] = "DGUX";
            mapOSType[5] = "DECNT";
            mapOSType[6] = "Digital UNIX";
            mapOSType[7] = "OpenVMS";
            mapOSType[8] = "HPUX";
            mapOSType[9] = "AIX";
            mapOSType[10] = "MVS";
            mapOSType[11] = "OS400";
            mapOSType[12] = "OS/2";
            mapOSType[13] = "JavaVM";
            mapOSType[14] = "MSDOS";
            mapOSType[15] = "WIN3x";
            mapOSType[16] = "WIN95";
            mapOSType[17] = "WIN98";
            mapOSType[18] = "WINNT";
            mapOSType[19] = "WINCE";
            mapOSType[20] = "NCR3000";
            mapOSType[21] = "NetWare";
            mapOSType[22] = "OSF";
            mapOSType[23] = "DC/OS";
            mapOSType[24] = "Reliant UNIX";
            mapOSType[25] = "SCO UnixWare";
            mapOSType[26] = "SCO OpenServer";
            mapOSType[27] = "Sequent";
            mapOSType[28] = "IRIX";
            mapOSType[29] = "Solaris";
            mapOSType[30] = "SunOS";
            mapOSType[31] = "U6000";
            mapOSType[32] = "ASERIES";
            mapOSType[33] = "TandemNSK";
            mapOSType[34] = "TandemNT";
            mapOSType[35] = "BS2000";
            mapOSType[36] = "LINUX";
            mapOSType[37] = "Lynx";
            mapOSType[38] = "XENIX";
            mapOSType[39] = "VM/ESA";
            mapOSType[40] = "Interactive UNIX";
            mapOSType[41] = "BSDUNIX";
            mapOSType[42] = "FreeBSD";
            mapOSType[43] = "NetBSD";
            mapOSType[44] = "GNU Hurd";
            mapOSType[45] = "OS9";
            mapOSType[46] = "MACH Kernel";
            mapOSType[47] = "Inferno";
            mapOSType[48] = "QNX";
            mapOSType[49] = "EPOC";
            mapOSType[50] = "IxWorks";
            mapOSType[51] = "VxWorks";
            mapOSType[52] = "MiNT";
            mapOSType[53] = "BeOS";
            mapOSType[54] = "HP MPE";
            mapOSType[55] = "NextStep";
            mapOSType[56] = "PalmPilot";
            // Rhapsody at 57 is the last key. OSType() reads 16 bits, so any value from 58 to
            // 65535 has no entry here.
            mapOSType[57] = "Rhapsody";
            // Codes 1 to 3 only; 0 has no entry.
            mapProductType[1] = "Work Station";
            // A reported 2 gives "Domain Controller". The value is read as 32 bits, and only these
            // three keys have text.
            mapProductType[2] = "Domain Controller";
            mapProductType[3] = "Server";
            // Keys are the single bits 1 through 1024. The property can hold several of them at
            // once; for example, 516 is 512 + 4, which is Personal plus BackOffice. Non-breaking
            // spaces keep a multiword name from splitting when it is displayed.
            mapSuiteMask[1] = "Small\u00A0Business";
            // Key 1 is bit 0 and key 1024 is bit 10, so there are eleven flags in all. A reported
            // 272 is 256 + 16, so the flags for Single User and Terminal are both set.
            mapSuiteMask[2] = "Enterprise";
            mapSuiteMask[4] = "BackOffice";
            mapSuiteMask[8] = "Communications";
            mapSuiteMask[16] = "Terminal";
            mapSuiteMask[32] = "Small\u00A0Business\u00A0Restricted";
            mapSuiteMask[64] = "Embedded\u00A0NT";
            mapSuiteMask[128] = "Data\u00A0Center";
            mapSuiteMask[256] = "Single\u00A0User";
            mapSuiteMask[512] = "Personal";
            mapSuiteMask[1024] = "Blade";
            // Text here is for display only. Escaped quotes and backslashes become literal
            // characters in the description, so the first example reads \\Device\Harddisk0.
            mapComments["BootDevice"] = "Name of the disk drive from which the Windows operating system starts. Example: \"\\\\Device\\Harddisk0\"";
            mapComments["BuildNumber"] = "Build number of an operating system. It can be used for more precise version information than product release version numbers. Example: \"1381\"";
            mapComments["BuildType"] = "Type of build used for an operating system. Examples: \"\"retail build\"\", \"\"checked build\"\"";
            mapComments["Caption"] = "Short description  of the object—a one-line string. The string includes the operating system version. For example, \"Microsoft Windows\u00A0XP Professional Version = 5.1.2500\". This property can be localized.";
            mapComments["CodeSet"] = "Code page value an operating system uses. A code page contains a character table that an operating system uses to translate strings for different languages. The American National Standards Institute (ANSI) lists values that represent defined code pages. If an operating system does not use an ANSI code page, this member is set to 0 (zero). The CodeSet string can use a maximum of six characters to define the code page value. Example: \"1255\"";
            mapComments["CountryCode"] = "Code for the country/region  that an operating system uses. Values are based on international phone dialing prefixes—also referred to as IBM country/region codes. This property can use a maximum of six characters to define the country/region code value. Example: \"1\" (United States)";
            mapComments["CreationClassName"] = "Name of the first concrete class that  appears in the inheritance chain used in the creation of an instance. When used with  other key properties of the class, this property allows all instances of this class and its subclasses to be  identified uniquely.";
            mapComments["CSCreationClassName"] = "Creation class name of the scoping computer system.";
            mapComments["CSDVersion"] = "NULL -terminated string that indicates the latest service pack installed on a computer. If no service pack is installed, the string is NULL Example: \"Service Pack 3\"";
            mapComments["CSName"] = "Name of the scoping computer system.";
            mapComments["CurrentTimeZone"] = "Number, in minutes, an operating system is offset from Greenwich mean time (GMT). The number is positive, negative, or zero.";
            mapComments["DataExecutionPrevention_32BitApplications"] = "When the data execution prevention hardware feature is available, this property indicates that the feature is set to work for 32-bit applications  if True . On 64-bit computers, the data execution prevention feature is configured in the Boot Configuration Data (BCD) store and the properties in Win32_OperatingSystem are set accordingly. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["DataExecutionPrevention_Available"] = "Data execution prevention is a hardware feature to prevent buffer overrun attacks by stopping the execution of code on data-type memory pages. If True , then this feature is available. On 64-bit computers, the data execution prevention feature is configured in the BCD store and the properties in Win32_OperatingSystem are set accordingly. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["DataExecutionPrevention_Drivers"] = "When the data execution prevention hardware feature is available, this property indicates that the feature is set to work for drivers if True . On 64-bit computers, the data execution prevention feature is configured in the BCD store and the properties in Win32_OperatingSystem are set accordingly. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            // Several descriptions, this one included, end by pointing to a table of values. In
            // this class those values live in the matching code table, not in the description, so
            // getComment alone never returns them.
            mapComments["DataExecutionPrevention_SupportPolicy"] = "Indicates which Data Execution Prevention (DEP) setting is applied. The DEP setting specifies the extent to which DEP applies to 32-bit applications on the system.  DEP is always applied to the Windows kernel. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available. The following table lists the possible values.";
            mapComments["Debug"] = "Operating system is a checked (debug) build. If True , the debugging version of User.exe is installed. Checked builds provide error checking, argument verification, and system debugging code. Additional code in a checked binary generates a kernel debugger error message and breaks into the debugger. This helps immediately determine the cause and location of the error. Performance may be affected in a checked build due to the additional code that is executed.";
            mapComments["Description"] = "Description of the Windows operating system. Some user interfaces for example, those that allow editing of this description, limit its length to 48 characters.";
            mapComments["Distributed"] = "If True , the operating system is distributed across several computer system nodes. If so, these nodes should be grouped as a cluster.";
            mapComments["EncryptionLevel"] = "Windows Server\u00A02003 and Windows\u00A0XP: Encryption level for secure transactions: 40-bit, 128-bit, or n -bit.";
            // The quantum boosts in this text follow 6 × (code + 1): code 0 gives 6, code 1 gives
            // 12 and code 2 gives 18.
            mapComments["ForegroundApplicationBoost"] = "Increase in priority is given to the foreground application. Application boost is implemented by giving an application more execution time slices (quantum lengths). A ForegroundApplicationBoost value of 0 (zero) indicates the system boosts the quantum length by 6; if 1, then 12; and if 2 then 18. The default value is 2.";
            mapComments["FreePhysicalMemory"] = "Number, in kilobytes, of physical memory currently unused and available. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["FreeSpaceInPagingFiles"] = "Number, in kilobytes, that can be mapped into the operating system paging files without causing any other pages to be swapped out. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["FreeVirtualMemory"] = "Number, in kilobytes, of virtual memory currently unused and available. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["InstallDate"] = "Date object was installed. This property does not require a value to indicate that the object is installed.";
            mapComments["LargeSystemCache"] = "Beginning with Windows\u00A0Vista, this property is obsolete and not supported. Windows Server\u00A02003 and Windows\u00A0XP: Indicates whether to optimize memory for applications  or system performance.";
            mapComments["LastBootUpTime"] = "Date and time the operating system was last restarted.";
            mapComments["LocalDateTime"] = "Operating system version of the local date and time-of-day.";
            // Locale's getter reads it as a string. OSLanguage, which also holds a language
            // identifier, is read as a number and looked up in mapOSLanguage.
            mapComments["Locale"] = "Language identifier used by the operating system. A language identifier is a standard international numeric abbreviation for a country/region. Each language has a unique language identifier (LANGID), a 16-bit value that consists of a primary language identifier and a secondary language identifier.";
            mapComments["Manufacturer"] = "Name of the operating system manufacturer. For Windows-based systems, this value is \"Microsoft Corporation\".";
            mapComments["MaxNumberOfProcesses"] = "Maximum number of process contexts the operating system can support. The default value set by the provider is 4294967295 (0xFFFFFFFF). If there is no fixed maximum, the value should be 0 (zero). On systems that have a fixed maximum, this object can help diagnose failures that occur when the maximum is reached—if unknown, enter 4294967295 (0xFFFFFFFF).";
            mapComments["MaxProcessMemorySize"] = "Maximum number, in kilobytes, of memory that can be allocated to a process. For operating systems with no virtual memory, typically this value is  equal to the total amount of physical memory minus the memory used by the BIOS and the operating system. For some operating systems, this value may be infinity, in which case 0 (zero) should be entered. In other cases, this value could be a constant, for example, 2G or 4G. For more information about using uint64 values in scripts, see Scripting in WMI";
            // MUILanguages is the only property this class reads as an array, through
            // getAsArrayString.
            mapComments["MUILanguages"] = "Multilingual User Interface Pack (MUI Pack ) languages installed on the computer. For example, \"en-us\". MUI Pack languages are  resource files that can be installed on the English version of the operating system. When an MUI Pack is installed, you can can change the user interface language to one of 33 supported languages.";
            mapComments["Name"] = "Operating system instance within a computer system.";
            mapComments["NumberOfLicensedUsers"] = "Number of user licenses for the operating system. If unlimited, enter 0 (zero). If unknown, enter -1.";
            mapComments["NumberOfProcesses"] = "Number of process contexts currently loaded or running on the operating system.";
            mapComments["NumberOfUsers"] = "Number of user sessions for which the operating system is storing state information currently.";
            mapComments["OperatingSystemSKU"] = "Stock Keeping Unit (SKU) number for the operating system. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available. The following table lists possible SKU values.";
            mapComments["Organization"] = "Company name for the registered user of the operating system. Example: \"Microsoft Corporation\"";
            mapComments["OSArchitecture"] = "Architecture of the operating system, as opposed to the processor. This property can be localized. Example: 32-bit Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["OSLanguage"] = "Language version of the operating system installed. The following table lists the possible values. Example: 0x0807 (German, Switzerland).";
            mapComments["OSProductSuite"] = "Installed and licensed system product additions to the operating system. For example, the value of 146 (0x92) for OSProductSuite indicates Enterprise, Terminal Services, and Data Center (bits one, four, and seven set). The following table lists possible values.";
            mapComments["OSType"] = "Type of operating system. The following list identifies the possible values.";
            mapComments["OtherTypeDescription"] = "Additional description for the current operating system version. Windows Server\u00A02003\u00A0R2: Contains the string \"R2\". Windows Server\u00A02003 and Windows\u00A0XP: OtherTypeDescription is null";
            mapComments["PAEEnabled"] = "If True , the physical address extensions (PAE) are enabled by the operating system running on Intel processors. PAE allows applications to address more than 4 GB of physical memory. When PAE is enabled, the operating system uses three-level linear address translation rather than two-level. Providing more physical memory to an application reduces the need to swap memory to the page file and increases performance. To enable, PAE, use the \"/PAE\" switch in the Boot.ini file. For more information about the Physical Address Extension feature, see http://go.microsoft.com/fwlink?LinkID=45912 Windows\u00A0XP: The PAEEnabled property is not available.";
            mapComments["PlusProductID"] = "Identification number for the Windows\u00A0Plus! operating system enhancement software—if installed.";
            mapComments["PlusVersionNumber"] = "Version number of the Windows\u00A0Plus! operating system enhancement software—if installed.";
            mapComments["PortableOperatingSystem"] = "Specifies whether the operating system booted from an external USB device. If true, the operating system has detected it is booting on a supported locally connected storage device.";
            mapComments["Primary"] = "Specifies whether this is the primary operating system.";
            mapComments["ProductType"] = "Additional system information.";
            mapComments["RegisteredUser"] = "Name of the registered user of the operating system. Example: \"Ben Smith\"";
            mapComments["SerialNumber"] = "Operating system product serial identification number. Example: \"10497-OEM-0031416-71674\"";
            mapComments["ServicePackMajorVersion"] = "Major version number of the service pack installed on the computer system. If no service pack has been installed, the value is 0 (zero).";
            mapComments["ServicePackMinorVersion"] = "Minor version number of the service pack installed on the computer system. If no service pack has been installed, the value is 0 (zero).";
            mapComments["SizeStoredInPagingFiles"] = "Total number of kilobytes that can be stored in the operating system paging files—0 (zero) indicates that there are no paging files. Be aware that this number does not represent the actual physical size of the paging file on disk. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive may  function properly, but predicts a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The Service status applies to administrative work, such as mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, but the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
            mapComments["SuiteMask"] = "Bit flags that identify the product suites available on the system. For example, to specify both Personal and BackOffice,  set SuiteMask to 4 | 512 or 516 The following table lists possible values.";
            mapComments["SystemDevice"] = "Physical disk partition on which the operating system is installed.";
            mapComments["SystemDirectory"] = "System directory of the operating system. Example: \"C:\\WINDOWS\\SYSTEM32\"";
            mapComments["SystemDrive"] = "Letter of the disk drive on which the operating system resides. Example: \"C:\"";
            mapComments["TotalSwapSpaceSize"] = "Total swap space in kilobytes. This value may be NULL (unspecified) if the swap space is not distinguished from page files. However, some operating systems distinguish these concepts. For example, in UNIX, whole processes can be swapped out when the free page list falls and remains below a specified amount. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["TotalVirtualMemorySize"] = "Number, in kilobytes, of virtual memory. For example, this may be calculated by adding the amount of total RAM to the amount of paging space, that is, adding the amount of memory in or aggregated by the computer system to the property, SizeStoredInPagingFiles For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["TotalVisibleMemorySize"] = "Total amount, in kilobytes, of physical memory available to the operating system. This value does not necessarily indicate the true amount of physical memory, but what is reported to the operating system as available to it. For more information about using uint64 values in scripts, see Scripting in WMI";
            // This is the last of 63 descriptions. Their names and order match the 63 keys that
            // ToList adds, from BootDevice to Version.
            mapComments["Version"] = "Version number of the operating system. Example: \"4.0\""; 
        }

        /// <summary>
        /// Every string property is read with getAsString and passed to wmi2String with no table
        /// lookup. Only the name string changes between these getters; it is the WMI property name,
        /// the same text used as the property's key in ToList and mapComments.
        /// </summary>
        public string BootDevice()
        {
            return wmi2String(getAsString("BootDevice"));
        }
        public string BuildNumber()
        {
            return wmi2String(getAsString("BuildNumber"));
        }
        public string BuildType()
        {
            return wmi2String(getAsString("BuildType"));
        }
        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }
        public string CodeSet()
        {
            // CodeSet is read as a string, as is CountryCode below it, so values such as "1255" or
            // "1" stay text and are not looked up in any table.
            return wmi2String(getAsString("CodeSet"));
        }
        public string CountryCode()
        {
            return wmi2String(getAsString("CountryCode"));
        }
        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }
        public string CSCreationClassName()
        {
            return wmi2String(getAsString("CSCreationClassName"));
        }
        public string CSDVersion()
        {
            return wmi2String(getAsString("CSDVersion"));
        }
        public string CSName()
        {
            return wmi2String(getAsString("CSName"));
        }
        public string CurrentTimeZone()
        {
            // Read as signed because the offset in minutes can be negative as well as positive.
            return wmi2String(getAsSint16("CurrentTimeZone"));
        }
        /// <summary>
        /// Boolean properties go through getAsBoolean and wmi2String. The same pattern serves all
        /// eight of them, including Debug, Distributed, PAEEnabled, PortableOperatingSystem and
        /// Primary further down.
        /// </summary>
        public string DataExecutionPrevention_32BitApplications()
        {
            return wmi2String(getAsBoolean("DataExecutionPrevention_32BitApplications"));
        }
        public string DataExecutionPrevention_Available()
        {
            return wmi2String(getAsBoolean("DataExecutionPrevention_Available"));
        }
        public string DataExecutionPrevention_Drivers()
        {
            return wmi2String(getAsBoolean("DataExecutionPrevention_Drivers"));
        }
        public string DataExecutionPrevention_SupportPolicy()
        {
            // Read as an 8-bit value, as is ForegroundApplicationBoost. OSType uses 16 bits, and
            // the other coded properties use 32 bits.
            return map2String(getAsUint8("DataExecutionPrevention_SupportPolicy"), getMap("DataExecutionPrevention_SupportPolicy"));
        }
        public string Debug()
        {
            return wmi2String(getAsBoolean("Debug"));
        }
        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }
        public string Distributed()
        {
            return wmi2String(getAsBoolean("Distributed"));
        }
        /// <summary>
        /// Its description lists several bit strengths, but there is no code table for it. The
        /// 32-bit number goes to wmi2String without a lookup.
        /// </summary>
        public string EncryptionLevel()
        {
                return wmi2String(getAsUint32("EncryptionLevel"));
        }
        /// <summary>
        /// Codes 0 to 2 have text, and the 8-bit read leaves 3 to 255 without an entry.
        /// </summary>
        public string ForegroundApplicationBoost()
        {
            return map2String(getAsUint8("ForegroundApplicationBoost"), getMap("ForegroundApplicationBoost"));
        }
        public string FreePhysicalMemory()
        {
            // The value is read twice: once for the raw kilobyte count and once, in bytes, for the
            // bracketed text from getCapacidade. The other kilobyte-sized getters follow the same
            // pattern.
            return wmi2String(getAsUint64("FreePhysicalMemory")) + "in kilobytes (" + getCapacidade(getAsUint64("FreePhysicalMemory") * 1024) + ")";
        }
        /// <summary>
        /// Same two-read pattern as FreePhysicalMemory. For a reported 4096, the raw count 4096
        /// goes to wmi2String and 4096 × 1024 = 4194304 bytes go to getCapacidade.
        /// </summary>
        public string FreeSpaceInPagingFiles()
        {
            return wmi2String(getAsUint64("FreeSpaceInPagingFiles")) + "in kilobytes (" + getCapacidade(getAsUint64("FreeSpaceInPagingFiles") * 1024) + ")";
        }
        public string FreeVirtualMemory()
        {
            return wmi2String(getAsUint64("FreeVirtualMemory")) + "in kilobytes (" + getCapacidade(getAsUint64("FreeVirtualMemory") * 1024) + ")";
        }
        public string InstallDate()
        {
            // The value is read as a WMI datetime rather than as a plain string.
            return wmi2String(getAsDatetime("InstallDate"));
        }
        public string LargeSystemCache()
        {
                return map2String(getAsUint32("LargeSystemCache"), getMap("LargeSystemCache"));
        }
        /// <summary>
        /// Read as a WMI datetime through the same reader as InstallDate, as is LocalDateTime.
        /// </summary>
        public string LastBootUpTime()
        {
            return wmi2String(getAsDatetime("LastBootUpTime"));
        }
        public string LocalDateTime()
        {
            return wmi2String(getAsDatetime("LocalDateTime"));
        }
        public string Locale()
        {
            return wmi2String(getAsString("Locale"));
        }
        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }
        /// <summary>
        /// Read as 32 bits, which can hold 4294967295, the largest value its description mentions.
        /// The number goes to wmi2String without a table.
        /// </summary>
        public string MaxNumberOfProcesses()
        {
            return wmi2String(getAsUint32("MaxNumberOfProcesses"));
        }
        /// <summary>
        /// For a reported 2048, wmi2String receives 2048 and getCapacidade receives 2048 × 1024 =
        /// 2097152.
        /// </summary>
        public string MaxProcessMemorySize()
        {
            return wmi2String(getAsUint64("MaxProcessMemorySize")) + "in kilobytes (" + getCapacidade(getAsUint64("MaxProcessMemorySize") * 1024) + ")";
        }
        public string MUILanguages()
        {
                // The property is an array of language names, such as en-us, read through the
                // array reader.
                return wmi2String(getAsArrayString("MUILanguages")); 
        }
        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }
        /// <summary>
        /// Read as an unsigned 32-bit number and passed to wmi2String without a lookup, like the
        /// two process and user counts after it.
        /// </summary>
        public string NumberOfLicensedUsers()
        {
            return wmi2String(getAsUint32("NumberOfLicensedUsers"));
        }
        public string NumberOfProcesses()
        {
            return wmi2String(getAsUint32("NumberOfProcesses"));
        }
        public string NumberOfUsers()
        {
            return wmi2String(getAsUint32("NumberOfUsers"));
        }
        public string OperatingSystemSKU()
        {
            // Named only when the code is 0 to 25.
            return map2String(getAsUint32("OperatingSystemSKU"), getMap("OperatingSystemSKU"));
        }
        public string Organization()
        {
            return wmi2String(getAsString("Organization"));
        }
        public string OSArchitecture()
        {
            // Read as a string. Its description notes that the text can be localized, and no table
            // translates it.
            return wmi2String(getAsString("OSArchitecture"));
        }
        public string OSLanguage()
        {
            // Example: 2055 (0x0807) is German, sublanguage 2, and the table gives German –
            // Switzerland.
            return map2String(getAsUint32("OSLanguage"), getMap("OSLanguage"));
        }
        public string OSProductSuite()
        {
                // The value combines flags, so each bit that is set is looked up in the single-bit
                // table.
                return flags2String(getAsUint32("OSProductSuite"), getMap("OSProductSuite"));
        }
        public string OSType()
        {
            // Read as 16 bits, unlike the other coded properties.
            return map2String(getAsUint16("OSType"), getMap("OSType"));
        }
        public string OtherTypeDescription()
        {
            return wmi2String(getAsString("OtherTypeDescription"));
        }
        public string PAEEnabled()
        {
            return wmi2String(getAsBoolean("PAEEnabled"));
        }
        public string PlusProductID()
        {
            return wmi2String(getAsString("PlusProductID"));
        }
        public string PlusVersionNumber()
        {
            return wmi2String(getAsString("PlusVersionNumber"));
        }
        public string PortableOperatingSystem()
        {
            return wmi2String(getAsBoolean("PortableOperatingSystem"));
        }
        public string Primary()
        {
            return wmi2String(getAsBoolean("Primary"));
        }
        public string ProductType()
        {
            return map2String(getAsUint32("ProductType"), getMap("ProductType"));
        }
        public string RegisteredUser()
        {
            return wmi2String(getAsString("RegisteredUser"));
        }
        public string SerialNumber()
        {
            return wmi2String(getAsString("SerialNumber"));
        }
        /// <summary>
        /// Both service-pack numbers are read as 16 bits and passed on as plain numbers. By their
        /// descriptions, 0 means no service pack is installed.
        /// </summary>
        public string ServicePackMajorVersion()
        {
            return wmi2String(getAsUint16("ServicePackMajorVersion"));
        }
        public string ServicePackMinorVersion()
        {
            return wmi2String(getAsUint16("ServicePackMinorVersion"));
        }
        public string SizeStoredInPagingFiles()
        {
            // Unlike the other kilobyte sizes, the number is returned without unit text.
            return wmi2String(getAsUint64("SizeStoredInPagingFiles"));
        }
        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }
        public string SuiteMask()
        {
                // The value combines flags, so each bit that is set is looked up in the single-bit
                // table.
                return flags2String(getAsUint32("SuiteMask"), getMap("SuiteMask"));
        }
        public string SystemDevice()
        {
            return wmi2String(getAsString("SystemDevice"));
        }
        public string SystemDirectory()
        {
            return wmi2String(getAsString("SystemDirectory"));
        }
        public string SystemDrive()
        {
            return wmi2String(getAsString("SystemDrive"));
        }
        /// <summary>
        /// Follows the FreePhysicalMemory pattern, so each call reads this value twice.
        /// </summary>
        public string TotalSwapSpaceSize()
        {
            return wmi2String(getAsUint64("TotalSwapSpaceSize")) + "in kilobytes (" + getCapacidade(getAsUint64("TotalSwapSpaceSize") * 1024) + ")";
        }
        public string TotalVirtualMemorySize()
        {
            return wmi2String(getAsUint64("TotalVirtualMemorySize")) + "in kilobytes (" + getCapacidade(getAsUint64("TotalVirtualMemorySize") * 1024) + ")";
        }
        /// <summary>
        /// For 8388608 kilobytes, wmi2String receives 8388608 and getCapacidade receives 8388608 ×
        /// 1024 = 8589934592.
        /// </summary>
        public string TotalVisibleMemorySize()
        {
            return wmi2String(getAsUint64("TotalVisibleMemorySize")) + "in kilobytes (" + getCapacidade(getAsUint64("TotalVisibleMemorySize") * 1024) + ")";
        }
        /// <summary>
        /// Kept as the reported string, such as "4.0" in its description, and not split into
        /// numbers.
        /// </summary>
        public string Version()
        {
            return wmi2String(getAsString("Version"));
        }

        /// <summary>
        /// Rebuilds the display table from scratch on every call. Every key added here also has an
        /// entry in mapComments, so getComment can be called with any key this returns. A Hashtable
        /// does not keep insertion order, so callers will not see the alphabetical order used
        /// below.
        /// </summary>
        public override Hashtable ToList()
        {
            // Without this, entries from an earlier call would stay in the shared table.
            mapObjects.Clear();
            // Each call gives addToHashtable the property name and that getter's text. Across the
            // 63 calls, one ToList runs every getter once, and the seven getters with the kilobyte
            // pattern each read their value twice.
            addToHashtable("BootDevice", this.BootDevice());
            addToHashtable("BuildNumber", this.BuildNumber());
            addToHashtable("BuildType", this.BuildType());
            addToHashtable("Caption", this.Caption());
            addToHashtable("CodeSet", this.CodeSet());
            addToHashtable("CountryCode", this.CountryCode());
            addToHashtable("CreationClassName", this.CreationClassName());
            addToHashtable("CSCreationClassName", this.CSCreationClassName());
            addToHashtable("CSDVersion", this.CSDVersion());
            addToHashtable("CSName", this.CSName());
            addToHashtable("CurrentTimeZone", this.CurrentTimeZone());
            addToHashtable("DataExecutionPrevention_32BitApplications", this.DataExecutionPrevention_32BitApplications());
            addToHashtable("DataExecutionPrevention_Available", this.DataExecutionPrevention_Available());
            addToHashtable("DataExecutionPrevention_Drivers", this.DataExecutionPrevention_Drivers());
            // Coded properties enter the table as the looked-up text from their code tables rather
            // than as raw numbers.
            addToHashtable("DataExecutionPrevention_SupportPolicy", this.DataExecutionPrevention_SupportPolicy());
            addToHashtable("Debug", this.Debug());
            addToHashtable("Description", this.Description());
            addToHashtable("Distributed", this.Distributed());
            addToHashtable("EncryptionLevel", this.EncryptionLevel());
            addToHashtable("ForegroundApplicationBoost", this.ForegroundApplicationBoost());
            addToHashtable("FreePhysicalMemory", this.FreePhysicalMemory());
            addToHashtable("FreeSpaceInPagingFiles", this.FreeSpaceInPagingFiles());
            addToHashtable("FreeVirtualMemory", this.FreeVirtualMemory());
            addToHashtable("InstallDate", this.InstallDate());
            addToHashtable("LargeSystemCache", this.LargeSystemCache());
            addToHashtable("LastBootUpTime", this.LastBootUpTime());
            addToHashtable("LocalDateTime", this.LocalDateTime());
            addToHashtable("Locale", this.Locale());
            addToHashtable("Manufacturer", this.Manufacturer());
            addToHashtable("MaxNumberOfProcesses", this.MaxNumberOfProcesses());
            addToHashtable("MaxProcessMemorySize", this.MaxProcessMemorySize());
            addToHashtable("MUILanguages", this.MUILanguages());
            addToHashtable("Name", this.Name());
            addToHashtable("NumberOfLicensedUsers", this.NumberOfLicensedUsers());
            addToHashtable("NumberOfProcesses", this.NumberOfProcesses());
            addToHashtable("NumberOfUsers", this.NumberOfUsers());
            addToHashtable("OperatingSystemSKU", this.OperatingSystemSKU());
            addToHashtable("Organization", this.Organization());
            addToHashtable("OSArchitecture", this.OSArchitecture());
            addToHashtable("OSLanguage", this.OSLanguage());
            // OSProductSuite and, further down, SuiteMask enter the table as the output of
            // flags2String over their single-bit tables.
            addToHashtable("OSProductSuite", this.OSProductSuite());
            addToHashtable("OSType", this.OSType());
            addToHashtable("OtherTypeDescription", this.OtherTypeDescription());
            addToHashtable("PAEEnabled", this.PAEEnabled());
            addToHashtable("PlusProductID", this.PlusProductID());
            addToHashtable("PlusVersionNumber", this.PlusVersionNumber());
            addToHashtable("PortableOperatingSystem", this.PortableOperatingSystem());
            addToHashtable("Primary", this.Primary());
            addToHashtable("ProductType", this.ProductType());
            addToHashtable("RegisteredUser", this.RegisteredUser());
            addToHashtable("SerialNumber", this.SerialNumber());
            addToHashtable("ServicePackMajorVersion", this.ServicePackMajorVersion());
            addToHashtable("ServicePackMinorVersion", this.ServicePackMinorVersion());
            addToHashtable("SizeStoredInPagingFiles", this.SizeStoredInPagingFiles());
            addToHashtable("Status", this.Status());
            addToHashtable("SuiteMask", this.SuiteMask());
            addToHashtable("SystemDevice", this.SystemDevice());
            addToHashtable("SystemDirectory", this.SystemDirectory());
            addToHashtable("SystemDrive", this.SystemDrive());
            addToHashtable("TotalSwapSpaceSize", this.TotalSwapSpaceSize());
            addToHashtable("TotalVirtualMemorySize", this.TotalVirtualMemorySize());
            addToHashtable("TotalVisibleMemorySize", this.TotalVisibleMemorySize());
            addToHashtable("Version", this.Version());
            // Returns mapObjects itself, not a copy, so the next ToList call clears and refills
            // the same table a caller may still hold.
            return mapObjects;
        }

        /// <summary>
        /// Runs once for each object the asynchronous WMI query reports, and stores each object
        /// under its own line key.
        /// </summary>
        public override void MontaMapObjects(object sender, System.Management.ObjectReadyEventArgs obj)
        {
            // count is incremented after it is formatted, so the first object reported gets key
            // L0, the next L1, and so on. A key is unique only while count keeps counting up.
            string chave = String.Format("L{0}",count++);
            // count is an inherited field, and nothing in this class resets it. obj.NewObject is
            // the object carried by the event, and it is passed on to addMoToMapLine under the key
            // built above.
            this.addMoToMapLine(chave,obj.NewObject);
        }
    }
}
