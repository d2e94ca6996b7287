// Stand-in for WMI (the Windows Management Instrumentation service): this assembly takes the place
// of System.Management, whose Mono build throws NotImplementedException on every call. It answers
// from a repository of text files instead of a computer: the folder named by the environment
// variable WMI_REPOSITORY holds one file per computer address ("127.0.0.1.wmi"), in this form:
//
//   # comment; blank lines are ignored
//   [Win32_Processor]                               one instance of the class starts here
//   Architecture uint16 9                           property name, CIM type, value
//   PowerManagementCapabilities uint16[] 1,3        arrays: items split by commas
//   [StdRegProv HKEY_LOCAL_MACHINE\SOFTWARE\Teste]  a registry key for StdRegProv
//   Porta REG_DWORD 5901                            value name, REG_ type, data
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management
{
    internal class RegistryValue
    {
        public string Name;
        public int Type;
        public object Data;
    }

    internal class Repository
    {
        public readonly List<ManagementObject> Instances = new List<ManagementObject>();
        public readonly Dictionary<string, List<RegistryValue>> Keys = new Dictionary<string, List<RegistryValue>>(StringComparer.OrdinalIgnoreCase);

        static readonly string[] hives = { "HKEY_CLASSES_ROOT", "HKEY_CURRENT_USER", "HKEY_LOCAL_MACHINE", "HKEY_USERS", "", "HKEY_CURRENT_CONFIG" };
        static readonly string[] regTypes = { "", "REG_SZ", "REG_EXPAND_SZ", "REG_BINARY", "REG_DWORD", "", "", "REG_MULTI_SZ" };

        /// <summary>
        /// The address between the leading backslashes and the next one: \\10.0.0.1\root\cimv2.
        /// </summary>
        public static string AddressOf(string path)
        {
            string p = (path ?? "").TrimStart('\\');
            int end = p.IndexOf('\\');
            return end < 0 ? p : p.Substring(0, end);
        }

        /// <summary>
        /// Reads the address's file; a computer without one is unreachable, as WMI reports it.
        /// </summary>
        public static Repository Open(string address)
        {
            string folder = Environment.GetEnvironmentVariable("WMI_REPOSITORY") ?? "";
            string file = Path.Combine(folder, address + ".wmi");
            if (folder == "" || address == "" || !File.Exists(file))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
            return new Repository(File.ReadAllLines(file));
        }

        public static string KeyName(uint hive, string subKey)
        {
            int i = (int)(hive - 0x80000000u);
            string name = i >= 0 && i < hives.Length ? hives[i] : "";
            return name + "\\" + (subKey ?? "").Trim('\\');
        }

        Repository(string[] lines)
        {
            ManagementObject current = null;
            List<RegistryValue> key = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string header = line.Substring(1, line.Length - 2).Trim();
                    current = null;
                    key = null;
                    if (header.StartsWith("StdRegProv ", StringComparison.OrdinalIgnoreCase))
                    {
                        string name = header.Substring(11).Trim();
                        if (!Keys.TryGetValue(name, out key)) Keys[name] = key = new List<RegistryValue>();
                    }
                    else
                    {
                        current = new ManagementObject(header);
                        Instances.Add(current);
                    }
                    continue;
                }
                string[] parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2) throw new ManagementException("Linha inválida no repositório: " + line);
                string rest = parts.Length > 2 ? parts[2].Trim() : "";
                if (current != null)
                    current.Set(parts[0], ParseCim(parts[1], rest));
                else if (key != null)
                    key.Add(ParseRegistry(parts[0], parts[1], rest));
                else
                    throw new ManagementException("Propriedade fora de uma classe: " + line);
            }
        }

        static RegistryValue ParseRegistry(string name, string type, string rest)
        {
            int code = Array.IndexOf(regTypes, type.ToUpperInvariant());
            if (code <= 0) throw new ManagementException("Tipo de registro desconhecido: " + type);
            object data;
            switch (code)
            {
                case 3: data = rest.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(b => Convert.ToByte(b, 16)).ToArray(); break;
                case 4: data = UInt32.Parse(rest, CultureInfo.InvariantCulture); break;
                case 7: data = Split(rest); break;
                default: data = rest; break;
            }
            return new RegistryValue { Name = name, Type = code, Data = data };
        }

        static string[] Split(string rest)
        {
            return rest == "" ? new string[0] : rest.Split(',').Select(s => s.Trim()).ToArray();
        }

        /// <summary>
        /// Boxes the text in the CLR type that WMI gives for the CIM type; "[]" makes a typed array.
        /// </summary>
        static object ParseCim(string cimType, string rest)
        {
            string t = cimType.ToLowerInvariant();
            if (t.EndsWith("[]"))
            {
                string[] items = Split(rest);
                Type element = ClrType(t.Substring(0, t.Length - 2));
                Array array = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(ParseCim(t.Substring(0, t.Length - 2), items[i]), i);
                return array;
            }
            Type clr = ClrType(t);
            if (clr == typeof(string)) return rest;
            return Convert.ChangeType(rest, clr, CultureInfo.InvariantCulture);
        }

        static Type ClrType(string cimType)
        {
            switch (cimType)
            {
                case "uint8": return typeof(Byte);
                case "sint8": return typeof(SByte);
                case "uint16": return typeof(UInt16);
                case "sint16": return typeof(Int16);
                case "uint32": return typeof(UInt32);
                case "sint32": return typeof(Int32);
                case "uint64": return typeof(UInt64);
                case "sint64": return typeof(Int64);
                case "real32": return typeof(Single);
                case "real64": return typeof(Double);
                case "boolean": return typeof(Boolean);
                case "string":
                case "datetime": return typeof(String);
            }
            throw new ManagementException("Tipo CIM desconhecido: " + cimType);
        }

        /// <summary>
        /// A class name, or SELECT * FROM Class with an optional WHERE Prop = 'value'.
        /// </summary>
        public List<ManagementObject> Select(string query)
        {
            var m = System.Text.RegularExpressions.Regex.Match(query.Trim(),
                @"^(?:select\s+\*\s+from\s+)?(\w+)(?:\s+where\s+(\w+)\s*=\s*(?:'([^']*)'|""([^""]*)""|(\S+)))?$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            if (!m.Success) throw new ManagementException("Invalid query", ManagementStatus.InvalidQuery);
            string className = m.Groups[1].Value;
            string prop = m.Groups[2].Success ? m.Groups[2].Value : null;
            string value = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Value;
            return Instances.Where(i => string.Equals(i.ClassName, className, StringComparison.OrdinalIgnoreCase)
                && (prop == null || string.Equals(Convert.ToString(i[prop], CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase))).ToList();
        }
    }
}
