using System;
using System.Collections;
using System.IO;
using WmiWin32Class;
using Xunit;

namespace Valvodex.Tests
{
    /// <summary>
    /// Writes a repository folder for the WMI stand-in and points WMI_REPOSITORY at it.
    /// </summary>
    static class Repo
    {
        public static void Write(string localhost, string other = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "127.0.0.1.wmi"), localhost);
            if (other != null) File.WriteAllText(Path.Combine(dir, "127.0.0.3.wmi"), other);
            System.Environment.SetEnvironmentVariable("WMI_REPOSITORY", dir);
        }

        /// <summary>
        /// Reads the class from localhost as the screen does and returns its first instance.
        /// </summary>
        public static Hashtable First(WMIBase wmi)
        {
            wmi.getAllProperties("localhost");
            Assert.True(wmi.getNextMO(), wmi.wmiErrorOnGet);
            return wmi.ToList();
        }
    }
}
