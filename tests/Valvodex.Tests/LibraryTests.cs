/*
 * Checks how the WMI class wrappers turn raw property values into display text. Each test writes
 * class sections through Repo.Write, reads the first instance of a wrapper with Repo.First and
 * compares the formatted entries. Codes show as "(code)-text", sizes get a unit suffix, and flag
 * values list each set bit. Missing values come back as "??"-prefixed markers that are also left
 * in wmiErrorOnGet. The last test loads AllFilled.wmi and requires every one of the 40 WMIBase
 * subclasses to fill each key and give a comment for it.
 */
using System;
using System.IO;
using System.Linq;
using WmiWin32Class;
using Xunit;

namespace Valvodex.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Builds the size suffix the formatter is expected to append, with two decimals and the
        /// unit in parentheses; Size(8, "GB") gives "(8.00 GB)" when the decimal sign is a dot.
        /// </summary>
        static string Size(double value, string unit)
        {
            return string.Format("({0:0.00} {1})", value, unit);
        }

        [Fact]
        public void FilledPropertiesOfTheirSchemaTypeDoNotThrow()
        {
            // Each value has the type its section declares, including a string array written comma
            // separated and a uint32 near the top of its range, so none of the typed reads may
            // fail.
            Repo.Write("[Win32_CDROMDrive]\nSerialNumber string WD-WM3493798728\n" +
                       "[Win32_ComputerSystem]\nInitialLoadInfo string[] disco,rede\n" +
                       "[Win32_PrinterConfiguration]\nPrintQuality uint32 4294967293\n");
            Assert.Equal("WD-WM3493798728", Repo.First(new CDROMDrive())["SerialNumber"]);
            // Array items have no code text, so each item is shown as "(item)-item" and the items
            // are joined by commas.
            Assert.Equal("(disco)-disco,(rede)-rede", Repo.First(new ComputerSystem())["InitialLoadInfo"]);
            // 4294967293 sits near the uint32 maximum, so it must be read without overflow and
            // still find its text.
            Assert.Equal("(4294967293)-Medium", Repo.First(new PrinterConfiguration())["PrintQuality"]);
        }

        [Fact]
        public void CodesFindTheirTextWhateverTheTypeOfTheMapKeys()
        {
            // The codes arrive as uint8, uint16, uint32 and sint16 values, and each assertion
            // checks that the lookup still finds its text whatever integer type the map is keyed
            // on.
            Repo.Write("[Win32_NetworkAdapterConfiguration]\nIGMPLevel uint8 2\n" +
                       "[Win32_OperatingSystem]\nForegroundApplicationBoost uint8 2\n" +
                       "[Win32_UserAccount]\nSIDType uint8 1\n" +
                       "[Win32_Processor]\nArchitecture uint16 9\nConfigManagerErrorCode uint32 22\n" +
                       "[Win32_Product]\nInstallState sint16 5\nAssignmentType uint16 1\n" +
                       "[Win32_SoftwareElement]\nInstallState sint16 -1\n" +
                       "[Win32_SoftwareFeature]\nInstallState sint16 -1\n");
            Assert.Equal("(2)-IP and IGMP Multicast (default)", Repo.First(new NetworkAdapterConfiguration())["IGMPLevel"]);
            Assert.Equal("(2)-(Default) Maximum", Repo.First(new WmiWin32Class.OperatingSystem())["ForegroundApplicationBoost"]);
            Assert.Equal("(1)-SidTypeUser", Repo.First(new UserAccount())["SIDType"]);
            var cpu = Repo.First(new Processor());
            Assert.Equal("(9)-x64", cpu["Architecture"]);
            Assert.Equal("(22)-Device is disabled.", cpu["ConfigManagerErrorCode"]);
            var product = Repo.First(new Product());
            Assert.Equal("(5)-Installed", product["InstallState"]);
            Assert.Equal("(1)-The product is assigned by computer.", product["AssignmentType"]);
            // The same code -1 for InstallState gives different text on SoftwareElement and
            // SoftwareFeature, so each class keeps its own map.
            Assert.Equal("(-1)-Error", Repo.First(new SoftwareElement())["InstallState"]);
            Assert.Equal("(-1)-Unknown Package", Repo.First(new SoftwareFeature())["InstallState"]);
        }

        [Fact]
        public void ValuesShowTheirRightText()
        {
            // The sections mix code maps, plain strings, start-mode strings, memory and media
            // sizes and an interval datetime.
            Repo.Write("[Win32_ComputerSystem]\nAdminPasswordStatus uint16 3\nBootOptionOnLimit uint16 1\nBootOptionOnWatchDog uint16 0\n" +
                       "[Win32_SoftwareElement]\nSoftwareElementState uint16 3\nPath string C:\\x.dll\n" +
                       "[Win32_SystemDriver]\nStartMode string Boot\n" +
                       "[Win32_Service]\nStartMode string Manual\n" +
                       "[Win32_OperatingSystem]\nFreePhysicalMemory uint64 8388608\nTotalVisibleMemorySize uint64 1048576\n" +
                       "[Win32_Printer]\nMaxSizeSupported uint32 2048\n" +
                       "[Win32_CDROMDrive]\nMaxMediaSize uint64 5120\n" +
                       "[Win32_DiskDrive]\nMaxMediaSize uint64 3145728\n" +
                       "[Win32_NetworkLoginProfile]\nPasswordAge datetime 00000045010203.000000:000\n");
            var cs = Repo.First(new ComputerSystem());
            Assert.Equal("(3)-Unknown", cs["AdminPasswordStatus"]);
            Assert.Equal("(1)-Operating System", cs["BootOptionOnLimit"]);
            Assert.Equal("(0)-Reserved", cs["BootOptionOnWatchDog"]);
            var element = Repo.First(new SoftwareElement());
            Assert.Equal("(3)-Running", element["SoftwareElementState"]);
            Assert.Equal("C:\\x.dll", element["Path"]);
            // String values are looked up as codes too, and SystemDriver and Service each give
            // their start mode its own text.
            Assert.Equal("(Boot)-Device driver started by the operating system loader (valid only for driver services).", Repo.First(new SystemDriver())["StartMode"]);
            Assert.Equal("(Manual)-Service to be started by the Service Control Manager when a process calls the StartService method.", Repo.First(new Service())["StartMode"]);
            var os = Repo.First(new WmiWin32Class.OperatingSystem());
            // FreePhysicalMemory is in kilobytes: 8388608 / 1024 / 1024 = 8, so the text is the
            // raw number, the unit note and "(8.00 GB)".
            Assert.Equal("8388608in kilobytes " + Size(8, "GB"), os["FreePhysicalMemory"]);
            Assert.EndsWith(Size(1, "GB"), (string)os["TotalVisibleMemorySize"]);
            // These sizes are scaled from kilobytes as well: 2048 becomes 2 MB, 5120 becomes 5 MB,
            // and 3145728 on DiskDrive reaches 3 GB.
            Assert.EndsWith(Size(2, "MB"), (string)Repo.First(new Printer())["MaxSizeSupported"]);
            Assert.EndsWith(Size(5, "MB"), (string)Repo.First(new CDROMDrive())["MaxMediaSize"]);
            Assert.EndsWith(Size(3, "GB"), (string)Repo.First(new DiskDrive())["MaxMediaSize"]);
            // An interval datetime reads as days and a time of day, so 00000045010203 becomes 45
            // days and 01:02:03.
            Assert.Equal("45.01:02:03", Repo.First(new NetworkLoginProfile())["PasswordAge"]);
        }

        [Fact]
        public void FlagValuesNameEachBitThatIsSet()
        {
            // 272 = 256 + 16 and 18 = 16 + 2, so each property must give the text of both of its
            // set bits, in the order shown.
            Repo.Write("[Win32_OperatingSystem]\nSuiteMask uint32 272\nOSProductSuite uint32 18\n");
            var os = Repo.First(new WmiWin32Class.OperatingSystem());
            Assert.Equal("(272)-Terminal, Single\u00A0User", os["SuiteMask"]);
            Assert.Equal("(18)-Windows Server\u00A02008 Enterprise or Windows Server\u00A02003, Enterprise Edition is installed.Windows Server\u00A02003 and Windows\u00A0XP: Enterprise, " +
                         "Terminal Services is installed.Windows Server\u00A02003 and Windows\u00A0XP: Terminal Services", os["OSProductSuite"]);
        }

        [Fact]
        public void ArrayGettersReadFilledValuesAndGivePlaceholdersForMissingOnes()
        {
            // Arrays of datetime and boolean are read through the typed array getters after a
            // plain getInfo by class name.
            Repo.Write("[Win32_Printer]\nName string P\nTimes datetime[] 20240115093000.000000+000,20250101000000.000000+000\nFlags boolean[] True,False\n");
            var wmi = new WMIBase();
            Assert.True(wmi.getInfo("Win32_Printer", "127.0.0.1", true, false));
            // Only the UTC year of each date is compared, so the local time zone cannot change the
            // result.
            Assert.Equal(new[] { 2024, 2025 }, wmi.getAsArrayDateTime("Times").Select(d => d.ToUniversalTime().Year));
            Assert.Equal(new[] { true, false }, wmi.getAsArrayBoolean("Flags"));

            // A missing array property gives a one-item placeholder array and leaves its type
            // marker in wmiErrorOnGet, which is checked after each call.
            Assert.Single(wmi.getAsArrayDateTime("Missing"));
            Assert.Equal("???dt[]", wmi.wmiErrorOnGet);
            Assert.Equal(new[] { false }, wmi.getAsArrayBoolean("Missing"));
            Assert.Equal("??bool[]", wmi.wmiErrorOnGet);
            Assert.Equal(new object[] { "??obj[]" }, wmi.getAsArrayObject("Missing"));
            Assert.Equal("????o[]", wmi.wmiErrorOnGet);
        }

        [Fact]
        public void EveryClassListsAFilledInstanceWithComments()
        {
            // AllFilled.wmi is read from the test output folder and holds a filled instance for
            // every class.
            Repo.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AllFilled.wmi")));
            var classes = typeof(WMIBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(WMIBase))).ToList();
            // The count fails if a wrapper class is added or removed without updating this test.
            Assert.Equal(40, classes.Count);
            foreach (Type type in classes)
            {
                var wmi = (WMIBase)Activator.CreateInstance(type);
                var list = Repo.First(wmi);
                foreach (string key in list.Keys)
                {
                    // A value starting with "??" is a getter placeholder, so every key must hold
                    // real data and also have a non-empty comment.
                    Assert.False(((string)list[key]).StartsWith("??"), type.Name + "." + key + " is not filled: " + list[key]);
                    Assert.NotEmpty(wmi.getComment(key));
                }
            }
        }
    }
}
