/*
 * Reads the Win32_Processor WMI class for a computer and exposes each processor property as a
 * display string. getAllProperties passes the class name and the computer's host addresses to the
 * inherited getInfo. MontaMapObjects has the signature of the System.Management ObjectReady event
 * handler and stores each object it receives under a line key: L0, L1 and so on. The per-property
 * methods each read one named value through a typed getter from the base class. They turn that
 * value into text, and coded values are looked up in tables that initializeMaps fills in the
 * constructor. ToList gathers every one of these strings into the shared mapObjects table, and
 * getComment returns the description held for a property name.
 */
using System.Collections;
using System;
using System.Linq;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Overrides getAllProperties, getComment, ToList and MontaMapObjects from WMIBase. The code
    /// and comment tables are instance fields, so each Processor builds its own copies when
    /// constructed.
    /// </summary>
    public class Processor : WMIBase
    {
        /// <summary>
        /// Maps Architecture codes to names. Keys are boxed UInt16, and Hashtable compares keys
        /// with Equals, which matches a boxed number only to one of the same type. A lookup with
        /// the Int32 9 would therefore miss the (UInt16)9 entry, so the accessors read these
        /// properties with getAsUint16.
        /// </summary>
        Hashtable mapArchitecture = new Hashtable();
        /// <summary>
        /// Availability codes, keyed by UInt16 like Architecture.
        /// </summary>
        Hashtable mapAvailability = new Hashtable();
        /// <summary>
        /// The only code table keyed by UInt32. This matches the getAsUint32 read in
        /// ConfigManagerErrorCode(); a UInt16 lookup value would find none of these entries.
        /// </summary>
        Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// CpuStatus codes, keyed by UInt16.
        /// </summary>
        Hashtable mapCpuStatus = new Hashtable();
        /// <summary>
        /// Family codes, keyed by UInt16.
        /// </summary>
        Hashtable mapFamily = new Hashtable();

        /// <summary>
        /// Maps a property name to its description text, with one entry for each of the 28 names
        /// that ToList writes. Only getComment reads it. Keys are ordinary strings, so the lookup
        /// is case-sensitive.
        /// </summary>
        Hashtable mapComments = new Hashtable();
        
        public Processor()
            : base()
        {
            // The tables must be filled before any accessor or getComment runs, because both read
            // them directly. The field initializers have already created the empty Hashtables by
            // the time this runs.
            initializeMaps();
            // Sets the inherited win32ClassName to the short name, without the Win32_ prefix that
            // getAllProperties sends to getInfo.
            win32ClassName = "Processor";
        }

        public override void getAllProperties(string sComputer)
        
        {
            // Sends the full WMI class name, together with the addresses that getHostAddresses
            // returns for sComputer, to the inherited getInfo.
            getInfo("Win32_Processor", getHostAddresses(sComputer));
        }

        public override String getComment(String key)
        {
            // Reading a missing key from a Hashtable yields null, so a name with no entry (for
            // example "Status", or "name" in lower case) makes ToString throw
            // NullReferenceException. Every key that ToList writes has an entry.
            return mapComments[key].ToString();
        }

        Hashtable getMap(String typeWmi)
        {
            // Chooses the code table by property name, using exact, case-sensitive string
            // matching.
            switch (typeWmi)
            {
                case "Architecture":
                    return mapArchitecture;
                case "Availability":
                    return mapAvailability;
                case "ConfigManagerErrorCode":
                    return mapConfigManagerErrorCode;
                case "CpuStatus":
                    return mapCpuStatus;
                case "Family":
                    return mapFamily;
            }
            // Any other name gives null, including one that differs only in case. The accessors
            // pass only the five names listed above.
            return null;
        }

        /// <summary>
        /// Assigning through the indexer overwrites an existing key, so a second call rewrites the
        /// same entries with the same values and leaves the tables unchanged.
        /// </summary>
        public void initializeMaps()
        {

            // Architecture codes skip 4, 7 and 8. Those values have no entry, and how they are
            // shown is left to map2String.
            mapArchitecture[(UInt16)0] = "x86";
            mapArchitecture[(UInt16)1] = "MIPS";
            mapArchitecture[(UInt16)2] = "Alpha";
            mapArchitecture[(UInt16)3] = "PowerPC";
            mapArchitecture[(UInt16)5] = "ARM";
            mapArchitecture[(UInt16)6] = "Itanium-based systems";
            mapArchitecture[(UInt16)9] = "x64";

            // Availability starts at 1; there is no entry for 0.
            mapAvailability[(UInt16)1] = "Other";
            mapAvailability[(UInt16)2] = "Unknown";
            mapAvailability[(UInt16)3] = "Running or Full Power";
            mapAvailability[(UInt16)4] = "Warning";
            mapAvailability[(UInt16)5] = "In Test";
            mapAvailability[(UInt16)6] = "Not Applicable";
            mapAvailability[(UInt16)7] = "Power Off";
            mapAvailability[(UInt16)8] = "Off Line";
            mapAvailability[(UInt16)9] = "Off Duty";
            mapAvailability[(UInt16)10] = "Degraded";
            mapAvailability[(UInt16)11] = "Not Installed";
            mapAvailability[(UInt16)12] = "Install Error";
            mapAvailability[(UInt16)13] = "Power Save - UnknownThe device is known to be in a power save state, but its exact status is unknown.";
            mapAvailability[(UInt16)14] = "Power Save - Low Power ModeThe device is in a power save state, but is still functioning, and may exhibit decreased performance.";
            mapAvailability[(UInt16)15] = "Power Save - StandbyThe device is not functioning, but can be brought to full power quickly.";
            mapAvailability[(UInt16)16] = "Power Cycle";
            mapAvailability[(UInt16)17] = "Power Save - WarningThe device is in a warning state, though also in a power save state.";

            // Codes 0 to 31 with no gaps, all boxed as UInt32. Codes 25 and 26 carry identical
            // text, so the returned string alone cannot tell them apart.
            mapConfigManagerErrorCode[(UInt32)0] = "Device is working properly.";
            mapConfigManagerErrorCode[(UInt32)1] = "Device is not configured correctly.";
            mapConfigManagerErrorCode[(UInt32)2] = "Windows cannot load the driver for this device.";
            mapConfigManagerErrorCode[(UInt32)3] = "Driver for this device might be corrupted or the  system may be  low on memory or other resources.";
            mapConfigManagerErrorCode[(UInt32)4] = "Device is not working properly. One of its drivers or the  registry might be corrupted.";
            mapConfigManagerErrorCode[(UInt32)5] = "Driver for the device requires a resource that Windows cannot manage.";
            mapConfigManagerErrorCode[(UInt32)6] = "Boot configuration for the device conflicts with other devices.";
            mapConfigManagerErrorCode[(UInt32)7] = "Cannot filter.";
            mapConfigManagerErrorCode[(UInt32)8] = "Driver loader for the device is missing.";
            mapConfigManagerErrorCode[(UInt32)9] = "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
            mapConfigManagerErrorCode[(UInt32)10] = "Device cannot start.";
            mapConfigManagerErrorCode[(UInt32)11] = "Device failed.";
            mapConfigManagerErrorCode[(UInt32)12] = "Device cannot find enough free resources to use.";
            mapConfigManagerErrorCode[(UInt32)13] = "Windows cannot verify the device's resources.";
            mapConfigManagerErrorCode[(UInt32)14] = "Device cannot work properly until the computer is restarted.";
            mapConfigManagerErrorCode[(UInt32)15] = "Device is not working properly due to a possible re-enumeration problem.";
            mapConfigManagerErrorCode[(UInt32)16] = "Windows cannot identify all of the resources that the device uses.";
            mapConfigManagerErrorCode[(UInt32)17] = "Device is requesting  an unknown resource type.";
            mapConfigManagerErrorCode[(UInt32)18] = "Device drivers must  be reinstalled.";
            mapConfigManagerErrorCode[(UInt32)19] = "Failure using the VxD loader.";
            mapConfigManagerErrorCode[(UInt32)20] = "Registry might be corrupted.";
            mapConfigManagerErrorCode[(UInt32)21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
            mapConfigManagerErrorCode[(UInt32)22] = "Device is disabled.";
            mapConfigManagerErrorCode[(UInt32)23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
            mapConfigManagerErrorCode[(UInt32)24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
            mapConfigManagerErrorCode[(UInt32)25] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[(UInt32)26] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[(UInt32)27] = "Device does not have valid log configuration.";
            mapConfigManagerErrorCode[(UInt32)28] = "Device drivers   are not installed.";
            mapConfigManagerErrorCode[(UInt32)29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
            mapConfigManagerErrorCode[(UInt32)30] = "Device is using an IRQ resource that another device is using.";
            mapConfigManagerErrorCode[(UInt32)31] = "Device is not working properly.  Windows cannot load the  required device drivers.";

            // CpuStatus covers 0 to 7, and codes 5 and 6 both read Reserved.
            mapCpuStatus[(UInt16)0] = "Unknown";
            mapCpuStatus[(UInt16)1] = "CPU Enabled";
            mapCpuStatus[(UInt16)2] = "CPU Disabled by User via BIOS Setup";
            mapCpuStatus[(UInt16)3] = "CPU Disabled by BIOS (POST Error)";
            mapCpuStatus[(UInt16)4] = "CPU Is Idle";
            mapCpuStatus[(UInt16)5] = "Reserved";
            mapCpuStatus[(UInt16)6] = "Reserved";
            mapCpuStatus[(UInt16)7] = "Other";

            // Family codes are sparse and reach 500, well inside UInt16's range of 0 to 65535.
            // Example: a Family of 178 read by getAsUint16 finds the (UInt16)178 entry, and
            // Family() returns "Pentium 4".
            mapFamily[(UInt16)1] = "Other";
            mapFamily[(UInt16)2] = "Unknown";
            mapFamily[(UInt16)3] = "8086";
            mapFamily[(UInt16)4] = "80286";
            mapFamily[(UInt16)5] = "Intel386™ Processor";
            mapFamily[(UInt16)6] = "Intel486™ Processor";
            mapFamily[(UInt16)7] = "8087";
            mapFamily[(UInt16)8] = "80287";
            mapFamily[(UInt16)9] = "80387";
            mapFamily[(UInt16)10] = "80487";
            mapFamily[(UInt16)11] = "Pentium Brand";
            mapFamily[(UInt16)12] = "Pentium Pro";
            mapFamily[(UInt16)13] = "Pentium II";
            mapFamily[(UInt16)14] = "Pentium Processor with MMX™ Technology";
            mapFamily[(UInt16)15] = "Celeron™";
            mapFamily[(UInt16)16] = "Pentium II Xeon™";
            mapFamily[(UInt16)17] = "Pentium III";
            mapFamily[(UInt16)18] = "M1 Family";
            mapFamily[(UInt16)19] = "M2 Family";
            mapFamily[(UInt16)24] = "AMD Duron™ Processor Family";
            mapFamily[(UInt16)25] = "K5 Family";
            mapFamily[(UInt16)26] = "K6 Family";
            mapFamily[(UInt16)27] = "K6-2";
            mapFamily[(UInt16)28] = "K6-3";
            mapFamily[(UInt16)29] = "AMD Athlon™ Processor Family";
            mapFamily[(UInt16)30] = "AMD2900 Family";
            mapFamily[(UInt16)31] = "K6-2+";
            mapFamily[(UInt16)32] = "Power PC Family";
            mapFamily[(UInt16)33] = "Power PC 601";
            mapFamily[(UInt16)34] = "Power PC 603";
            mapFamily[(UInt16)35] = "Power PC 603+";
            mapFamily[(UInt16)36] = "Power PC 604";
            mapFamily[(UInt16)37] = "Power PC 620";
            mapFamily[(UInt16)38] = "Power PC X704";
            mapFamily[(UInt16)39] = "Power PC 750";
            mapFamily[(UInt16)48] = "Alpha Family";
            mapFamily[(UInt16)49] = "Alpha 21064";
            mapFamily[(UInt16)50] = "Alpha 21066";
            mapFamily[(UInt16)51] = "Alpha 21164";
            mapFamily[(UInt16)52] = "Alpha 21164PC";
            mapFamily[(UInt16)53] = "Alpha 21164a";
            mapFamily[(UInt16)54] = "Alpha 21264";
            mapFamily[(UInt16)55] = "Alpha 21364";
            mapFamily[(UInt16)64] = "MIPS Family";
            mapFamily[(UInt16)65] = "MIPS R4000";
            mapFamily[(UInt16)66] = "MIPS R4200";
            mapFamily[(UInt16)67] = "MIPS R4400";
            mapFamily[(UInt16)68] = "MIPS R4600";
            mapFamily[(UInt16)69] = "MIPS R10000";
            mapFamily[(UInt16)80] = "SPARC Family";
            mapFamily[(UInt16)81] = "SuperSPARC";
            mapFamily[(UInt16)82] = "microSPARC II";
            mapFamily[(UInt16)83] = "microSPARC IIep";
            mapFamily[(UInt16)84] = "UltraSPARC";
            mapFamily[(UInt16)85] = "UltraSPARC II";
            mapFamily[(UInt16)86] = "UltraSPARC IIi";
            mapFamily[(UInt16)87] = "UltraSPARC III";
            mapFamily[(UInt16)88] = "UltraSPARC IIIi";
            mapFamily[(UInt16)96] = "68040";
            mapFamily[(UInt16)97] = "68xxx Family";
            mapFamily[(UInt16)98] = "68000";
            mapFamily[(UInt16)99] = "68010";
            mapFamily[(UInt16)100] = "68020";
            mapFamily[(UInt16)101] = "68030";
            mapFamily[(UInt16)112] = "Hobbit Family";
            mapFamily[(UInt16)120] = "Crusoe™ TM5000 Family";
            mapFamily[(UInt16)121] = "Crusoe™ TM3000 Family";
            mapFamily[(UInt16)122] = "Efficeon™ TM8000 Family";
            mapFamily[(UInt16)128] = "Weitek";
            mapFamily[(UInt16)130] = "Itanium™ Processor";
            mapFamily[(UInt16)131] = "AMD Athlon™ 64 Processor Family";
            mapFamily[(UInt16)132] = "AMD Opteron™ Processor Family";
            mapFamily[(UInt16)144] = "PA-RISC Family";
            mapFamily[(UInt16)145] = "PA-RISC 8500";
            mapFamily[(UInt16)146] = "PA-RISC 8000";
            mapFamily[(UInt16)147] = "PA-RISC 7300LC";
            mapFamily[(UInt16)148] = "PA-RISC 7200";
            mapFamily[(UInt16)149] = "PA-RISC 7100LC";
            mapFamily[(UInt16)150] = "PA-RISC 7100";
            mapFamily[(UInt16)160] = "V30 Family";
            mapFamily[(UInt16)176] = "Pentium III Xeon™ Processor";
            mapFamily[(UInt16)177] = "Pentium III Processor with Intel SpeedStep™ Technology";
            mapFamily[(UInt16)178] = "Pentium 4";
            mapFamily[(UInt16)179] = "Intel Xeon™";
            mapFamily[(UInt16)180] = "AS400 Family";
            mapFamily[(UInt16)181] = "Intel Xeon™ Processor MP";
            mapFamily[(UInt16)182] = "AMD Athlon™ XP Family";
            mapFamily[(UInt16)183] = "AMD Athlon™ MP Family";
            mapFamily[(UInt16)184] = "Intel Itanium 2";
            mapFamily[(UInt16)185] = "Intel Pentium M Processor";
            mapFamily[(UInt16)190] = "K7";
            mapFamily[(UInt16)200] = "IBM390 Family";
            mapFamily[(UInt16)201] = "G4";
            mapFamily[(UInt16)202] = "G5";
            mapFamily[(UInt16)203] = "G6";
            mapFamily[(UInt16)204] = "z/Architecture Base";
            mapFamily[(UInt16)250] = "i860";
            mapFamily[(UInt16)251] = "i960";
            mapFamily[(UInt16)260] = "SH-3";
            mapFamily[(UInt16)261] = "SH-4";
            mapFamily[(UInt16)280] = "ARM";
            mapFamily[(UInt16)281] = "StrongARM";
            mapFamily[(UInt16)300] = "6x86";
            mapFamily[(UInt16)301] = "MediaGX";
            mapFamily[(UInt16)302] = "MII";
            mapFamily[(UInt16)320] = "WinChip";
            mapFamily[(UInt16)350] = "DSP";
            mapFamily[(UInt16)500] = "Video Processor";

            // Description text for each property that ToList writes. getComment returns it as
            // stored.
            mapComments["AddressWidth"] = "On a 32-bit operating system, the value is 32 and on a 64-bit operating system it is 64. This property is inherited from CIM_Processor";
            mapComments["Architecture"] = "Processor architecture used by the  platform.";
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["Caption"] = "Qualifier: MaxLen (64) Short description of an  object (a one-line string). This property is inherited from CIM_ManagedSystemElement";
            mapComments["ConfigManagerErrorCode"] = "Windows API Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a configuration that the user defines. This property is inherited from CIM_LogicalDevice";
            mapComments["CpuStatus"] = "Current status of the processor. Status changes indicate  processor usage, but not the physical condition of the processor.";
            mapComments["CreationClassName"] = "Name of the first concrete class that appears in the inheritance chain used to create  an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be  identified uniquely. This property is inherited from CIM_LogicalDevice";
            mapComments["CurrentClockSpeed"] = "Current speed of the processor, in MHz. This property is inherited from CIM_Processor";
            mapComments["CurrentVoltage"] = "Voltage of the processor. If the eighth bit is set,  bits  0-6 contain the voltage multiplied by 10. If the eighth bit is not set, then the bit setting in VoltageCaps represents the voltage value. CurrentVoltage is only set when SMBIOS designates a voltage value. Example: Value for a processor voltage of 1.8 volts is 0x12 (1.8 x 10).";
            mapComments["DataWidth"] = "On a 32-bit processor, the value is 32 and on a 64-bit processor it is 64. This property is inherited from CIM_Processor";
            mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceID"] = "Unique identifier of a processor  on the system. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode is  clear. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and information about corrective actions that can be taken. This property is inherited from CIM_LogicalDevice";
            mapComments["ExtClock"] = "External clock frequency, in MHz. If the frequency is unknown, this property is set to NULL";
            mapComments["Family"] = "Processor family type. This property is inherited from CIM_Processor";
            mapComments["InstallDate"] = "Date and time the object is  installed. This property does not require a value to indicate that the object is installed.  This property is inherited from CIM_ManagedSystemElement";
            mapComments["L2CacheSize"] = "Size of the  Level 2  processor cache. A Level 2 cache is an external memory area that has a faster access time than the main RAM memory.";
            mapComments["L2CacheSpeed"] = "Clock speed of the Level 2 processor cache. A Level 2 cache is an external memory area that has a faster access time than the main RAM memory.";
            mapComments["L3CacheSize"] = "Size of the Level 3 processor cache. A Level 3 cache is an external memory area that has a faster access time than the main RAM memory. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["L3CacheSpeed"] = "Clockspeed of the Level 3 property cache. A Level 3 cache is an external memory area that has a faster access time than the main RAM memory. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["Level"] = "Definition of the processor type. The value depends on the architecture of the processor.";
            mapComments["LoadPercentage"] = "Load capacity of each processor, averaged  to  the last second. Processor  loading refers to the total computing burden for each processor  at one time. This property is inherited from CIM_Processor";
            mapComments["Manufacturer"] = "Name of the processor manufacturer. Example: A. Datum Corporation";
            mapComments["MaxClockSpeed"] = "Maximum speed  of the  processor, in MHz. This property is inherited from CIM_Processor";
            mapComments["Name"] = "Label by which the object is known. When this property is a subclass,  it can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
        }

        /// <summary>
        /// Returns the number as text through wmi2String, with no table lookup.
        /// </summary>
        public string AddressWidth()
        {
            return wmi2String(getAsUint16("AddressWidth"));
        }

        /// <summary>
        /// Trace: a stored Architecture of 9 is read as UInt16 9, getMap("Architecture") returns
        /// mapArchitecture, and the (UInt16)9 entry gives "x64".
        /// </summary>
        public string Architecture()
        {
            return map2String(getAsUint16("Architecture"), getMap("Architecture"));
        }

        public string Availability()
        {
            // Both the getter and the getMap call use the same property name. A typo in the second
            // one would make getMap return null for every value.
            return map2String(getAsUint16("Availability"), getMap("Availability"));
        }

        public string Caption()
        {
            // String properties go through getAsString and then wmi2String. Neither of these steps
            // uses a code table.
            return wmi2String(getAsString("Caption"));
        }

        public string ConfigManagerErrorCode()
        {
            // Read as UInt32 because its table is keyed by UInt32. Reading it with getAsUint16
            // would box a different type, and no entry would match. Example: a stored 22 returns
            // "Device is disabled."
            return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
        }

        public string ConfigManagerUserConfig()
        {
            // The Boolean value is converted to text by wmi2String.
            return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
        }

        public string CpuStatus()
        {
            // Example: a stored CpuStatus of 1 returns "CPU Enabled"; a stored 5 or 6 both return
            // "Reserved".
            return map2String(getAsUint16("CpuStatus"), getMap("CpuStatus"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string CurrentClockSpeed()
        {
            // Read as UInt32 and passed to wmi2String unmapped.
            return wmi2String(getAsUint32("CurrentClockSpeed"));
        }

        public string CurrentVoltage()
        {
            // No voltage bits are decoded here. The UInt16 goes to wmi2String exactly as read.
            return wmi2String(getAsUint16("CurrentVoltage"));
        }

        public string DataWidth()
        {
            // Passed through as a number, in the same way as AddressWidth.
            return wmi2String(getAsUint16("DataWidth"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string DeviceID()
        {
            return wmi2String(getAsString("DeviceID"));
        }

        public string ErrorCleared()
        {
            return wmi2String(getAsBoolean("ErrorCleared"));
        }

        public string ErrorDescription()
        {
            return wmi2String(getAsString("ErrorDescription"));
        }

        public string ExtClock()
        {
            // Read as UInt32 and passed unmapped to wmi2String.
            return wmi2String(getAsUint32("ExtClock"));
        }

        public string Family()
        {
            // Family is the largest table. Its sparse keys mean that many UInt16 values in between
            // have no entry.
            return map2String(getAsUint16("Family"), getMap("Family"));
        }

        public string InstallDate()
        {
            // Uses getAsDatetime, the only date getter in this class; all other properties are
            // numbers, strings or Booleans.
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string L2CacheSize()
        {
            // The four cache properties are all read as UInt32 and passed unmapped.
            return wmi2String(getAsUint32("L2CacheSize"));
        }

        public string L2CacheSpeed()
        {
            return wmi2String(getAsUint32("L2CacheSpeed"));
        }

        public string L3CacheSize()
        {
            return wmi2String(getAsUint32("L3CacheSize"));
        }

        public string L3CacheSpeed()
        {
            return wmi2String(getAsUint32("L3CacheSpeed"));
        }

        public string LastErrorCode()
        {
            // This is a raw number, not looked up in mapConfigManagerErrorCode, even though both
            // are error codes.
            return wmi2String(getAsUint32("LastErrorCode"));
        }

        public string Level()
        {
            // Read as UInt16 and passed unmapped.
            return wmi2String(getAsUint16("Level"));
        }

        public string LoadPercentage()
        {
            // Read as UInt16 and passed unmapped.
            return wmi2String(getAsUint16("LoadPercentage"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        public string MaxClockSpeed()
        {
            // Read as UInt32, like CurrentClockSpeed.
            return wmi2String(getAsUint32("MaxClockSpeed"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public override Hashtable ToList()
        {
            // Clears the inherited mapObjects, refills it, and returns that same instance. A
            // caller that kept an earlier result sees it emptied and overwritten by the next call.
            mapObjects.Clear();

            // Each key matches a mapComments entry, so getComment can be called on any key in the
            // result without a lookup miss.
            addToHashtable("AddressWidth", AddressWidth());
            addToHashtable("Architecture", Architecture());
            addToHashtable("Availability", Availability());
            addToHashtable("Caption", Caption());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CpuStatus", CpuStatus());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("CurrentClockSpeed", CurrentClockSpeed());
            addToHashtable("CurrentVoltage", CurrentVoltage());
            addToHashtable("DataWidth", DataWidth());
            addToHashtable("Description", Description());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ExtClock", ExtClock());
            addToHashtable("Family", Family());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("L2CacheSize", L2CacheSize());
            addToHashtable("L2CacheSpeed", L2CacheSpeed());
            addToHashtable("L3CacheSize", L3CacheSize());
            addToHashtable("L3CacheSpeed", L3CacheSpeed());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Level", Level());
            addToHashtable("LoadPercentage", LoadPercentage());
            addToHashtable("Manufacturer", Manufacturer());
            addToHashtable("MaxClockSpeed", MaxClockSpeed());
            addToHashtable("Name", Name());

            return mapObjects;
        }

        /// <summary>
        /// The signature matches System.Management's ObjectReadyEventHandler. Each call files the
        /// single object it receives under a new line key.
        /// </summary>
        public override void MontaMapObjects
            //http://msdn.microsoft.com/en-us/library/system.management.objectreadyeventhandler.aspx
            (object sender, System.Management.ObjectReadyEventArgs obj)
        {
            string s = "L{0}";
            // The post-increment uses count before raising it: with count at 0 the key is "L0" and
            // count becomes 1, so the next object gets "L1".
            s = String.Format(s, count++);

            // NewObject is the result object delivered with the event, and addMoToMapLine stores
            // it under the line key.
            addMoToMapLine(s, obj.NewObject);
        }
    }
}
