/*
 * Checks the WMIBase data layer against class data written through Repo.Write. The tests cover
 * iterating several instances of one class, running a WQL query with typed getters, reading
 * registry values through StdRegProv and GetValue, and the failure path for a computer with no
 * WMI. When a property is absent, a typed getter returns a default, sets wmiHasErrorOnGet and
 * leaves a type marker in wmiErrorOnGet.
 */
using System;
using System.Collections.Generic;
using System.Management;
using WmiWin32Class;
using Xunit;

namespace Valvodex.Tests
{
    public class WmiStandInTests
    {
        [Fact]
        public void ReadingAClassLoadsEveryInstance()
        {
            // Two Win32_Processor sections make two instances of the class, read in file order.
            Repo.Write("[Win32_Processor]\nDeviceID string CPU0\nArchitecture uint16 9\n" +
                       "[Win32_Processor]\nDeviceID string CPU1\nArchitecture uint16 0\n" +
                       "[Win32_OperatingSystem]\nCaption string Windows 10\n");
            var cpu = new Processor();
            // getAllProperties loads the instances, and each getNextMO moves to the next one until
            // it returns false.
            cpu.getAllProperties("localhost");
            var ids = new List<string>();
            while (cpu.getNextMO())
            {
                ids.Add((string)cpu.ToList()["DeviceID"]);
                Assert.StartsWith("Unique identifier", cpu.getComment("DeviceID"));
            }
            Assert.Equal(new[] { "CPU0", "CPU1" }, ids);

            var os = new WmiWin32Class.OperatingSystem();
            Assert.Equal("Windows 10", Repo.First(os)["Caption"]);
            // There is only one OperatingSystem instance, so getNextMO finds none after
            // Repo.First.
            Assert.False(os.getNextMO());
        }

        [Fact]
        public void SynchronousQueryReadsTheFirstRowWithTypedGetters()
        {
            Repo.Write("[Win32_Process]\nName string a.exe\n" +
                       "[Win32_Process]\nName string b.exe\nExecutionState uint16 3\nHandleCount uint32 70\n" +
                       "WorkingSetSize uint64 1048576\nCreationDate datetime 20240115093000.000000+000\n" +
                       "PowerManagementCapabilities uint16[] 1,3\n");
            var wmi = new WMIBase();
            // The WHERE clause keeps only b.exe, so count is 1 and the getters read that row.
            Assert.True(wmi.getInfo("SELECT * FROM Win32_Process WHERE Name = 'b.exe'", "127.0.0.1", true, false));
            Assert.Equal(1, wmi.count);
            Assert.Equal("b.exe", wmi.getAsString("Name"));
            Assert.Equal((ushort)3, wmi.getAsUint16("ExecutionState"));
            Assert.Equal(70u, wmi.getAsUint32("HandleCount"));
            Assert.Equal(1048576ul, wmi.getAsUint64("WorkingSetSize"));
            Assert.Equal(new ushort[] { 1, 3 }, wmi.getAsArrayUint16("PowerManagementCapabilities"));
            // The datetime is compared in UTC, so the local time zone cannot change the result.
            Assert.Equal(new DateTime(2024, 1, 15, 9, 30, 0, DateTimeKind.Utc), wmi.getAsDatetime("CreationDate").ToUniversalTime());
            Assert.False(wmi.wmiHasErrorOnGet);

            // Priority and CommandLine are absent, so the getters return 0 and a one-item marker
            // array and record their type markers.
            Assert.Equal((ushort)0, wmi.getAsUint16("Priority"));
            Assert.True(wmi.wmiHasErrorOnGet);
            Assert.Equal("????us", wmi.wmiErrorOnGet);
            Assert.Equal(new[] { "????s[]" }, wmi.getAsArrayString("CommandLine"));
            Assert.Equal("????s[]", wmi.wmiErrorOnGet);

            // A query by class name alone returns both processes, and the getters read the first
            // row, a.exe.
            Assert.True(wmi.getInfo("Win32_Process", "127.0.0.1", true, false));
            Assert.Equal(2, wmi.count);
            Assert.Equal("a.exe", wmi.getAsString("Name"));
        }

        [Fact]
        public void RegistryValuesComeBackInTheFormsGetValueBuilds()
        {
            // A StdRegProv section names a hive and key, followed by value lines giving name,
            // registry type and data; the Vazia section is a key with no values.
            Repo.Write("[StdRegProv HKEY_LOCAL_MACHINE\\SOFTWARE\\Teste]\nServidor REG_SZ PC01\n" +
                       "Caminho REG_EXPAND_SZ %SystemRoot%\\x\nLista REG_MULTI_SZ alfa,beta\n" +
                       "Porta REG_DWORD 5901\nDados REG_BINARY 0A FF 10\n[StdRegProv HKEY_LOCAL_MACHINE\\SOFTWARE\\Vazia]\n");
            var wmi = new WMIBase();
            var mc = new ManagementClass("\\\\127.0.0.1\\root\\default:StdRegProv");
            Func<string, object> get = name => wmi.GetValue(mc, Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\Teste", name);
            Assert.Equal("PC01", get("Servidor"));
            Assert.Equal("%SystemRoot%\\x", get("Caminho"));
            // REG_MULTI_SZ items come back quoted, separated by a space and ending in ", ", and
            // REG_BINARY bytes come back as hex, each after a space.
            Assert.Equal("\"alfa\" \"beta\", ", get("Lista"));
            // REG_DWORD comes back as uint.
            Assert.Equal(5901u, get("Porta"));
            Assert.Equal(" 0A FF 10", get("Dados"));
            // A missing value, a missing key, a key without values and a hive with no data all
            // give null.
            Assert.Null(get("Nenhum"));
            Assert.Null(wmi.GetValue(mc, Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\Outra", "Porta"));
            Assert.Null(wmi.GetValue(mc, Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\Vazia", "Porta"));
            Assert.Null(wmi.GetValue(mc, Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Teste", "Porta"));
        }

        [Fact]
        public void AComputerWithoutWmiGivesTheErrorAndNoRows()
        {
            Repo.Write("[Win32_Processor]\nDeviceID string CPU0\n");
            var wmi = new WMIBase();
            // This host has no data, so getInfo fails, there are no rows, and the message carries
            // the RPC error and ends with the query.
            Assert.False(wmi.getInfo("Win32_Processor", "127.0.0.2", true, false));
            Assert.Equal(0, wmi.count);
            Assert.StartsWith("Erro ", wmi.wmiErrorOnGet);
            Assert.Contains("RPC server is unavailable", wmi.wmiErrorOnGet);
            Assert.EndsWith("na pesquisa Win32_Processor", wmi.wmiErrorOnGet);

            var cpu = new Processor();
            // getAllProperties does not throw; it records the error on the wrapper, and getNextMO
            // then finds nothing.
            cpu.getAllProperties("127.0.0.2");
            Assert.True(cpu.wmiHasErrorOnGet);
            Assert.Contains("RPC server is unavailable", cpu.wmiErrorOnGet);
            Assert.False(cpu.getNextMO());
        }
    }
}
