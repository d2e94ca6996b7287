// Stand-in for WMI (System.Management): only the members that the project calls, answered from
// the text-file repository in Repository.cs instead of the Windows service.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.Management
{
    public enum ImpersonationLevel { Default, Anonymous, Identify, Impersonate, Delegate }

    public enum AuthenticationLevel { Unchanged = -1, Default = 0, None, Connect, Call, Packet, PacketIntegrity, PacketPrivacy }

    public enum ManagementStatus { NoError = 0, Failed = -2147217407, InvalidQuery = -2147217385 }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : this(message, ManagementStatus.Failed) { }
        internal ManagementException(string message, ManagementStatus status) : base(message) { Status = status; }
        internal ManagementStatus Status { get; private set; }
    }

    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public class ManagementScope
    {
        readonly string path;
        internal Repository repository;

        /// <summary>
        /// The options are ignored here, unlike WMI, where the user name, password, impersonation
        /// and authentication levels, privileges and timeout shape the connection to the computer.
        /// </summary>
        public ManagementScope(string path, ConnectionOptions options)
        {
            this.path = path;
        }

        public void Connect()
        {
            repository = Repository.Open(Repository.AddressOf(path));
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; private set; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryOrClassName) : base(queryOrClassName) { }
    }

    public class PropertyData
    {
        internal PropertyData(object value) { Value = value; }
        public object Value { get; private set; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, object> values;
        internal PropertyDataCollection(Dictionary<string, object> values) { this.values = values; }

        /// <summary>
        /// A property that the repository doesn't list is null, as in WMI.
        /// </summary>
        public PropertyData this[string name]
        {
            get
            {
                object value;
                values.TryGetValue(name, out value);
                return new PropertyData(value);
            }
        }
    }

    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string className)
        {
            ClassName = className;
            Properties = new PropertyDataCollection(values);
        }

        internal string ClassName { get; private set; }
        public PropertyDataCollection Properties { get; private set; }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
            set { values[propertyName] = value; }
        }

        internal void Set(string name, object value) { values[name] = value; }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className) : base(className) { }
    }

    public class InvokeMethodOptions { }

    /// <summary>
    /// Only StdRegProv, read from the registry keys of the repository file of the computer that
    /// the path names: \\address\root\default:StdRegProv.
    /// </summary>
    public class ManagementClass : ManagementObject
    {
        readonly string address;

        public ManagementClass(string path) : base(path.Substring(path.LastIndexOf(':') + 1))
        {
            address = Repository.AddressOf(path);
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject("__PARAMETERS");
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            Repository repository = Repository.Open(address);
            var outParams = new ManagementBaseObject("__PARAMETERS");
            List<RegistryValue> key;
            if (!repository.Keys.TryGetValue(Repository.KeyName(Convert.ToUInt32(inParameters["hDefKey"]), (string)inParameters["sSubKeyName"]), out key))
            {
                outParams["ReturnValue"] = 1u;
                return outParams;
            }
            if (methodName == "EnumValues")
            {
                // As in WMI, a key with no values gives null lists, not empty ones.
                outParams["sNames"] = key.Count == 0 ? null : key.Select(v => v.Name).ToArray();
                outParams["Types"] = key.Count == 0 ? null : key.Select(v => v.Type).ToArray();
                outParams["ReturnValue"] = 0u;
                return outParams;
            }
            RegistryValue value = key.FirstOrDefault(v => string.Equals(v.Name, (string)inParameters["sValueName"], StringComparison.OrdinalIgnoreCase));
            if (value == null)
            {
                outParams["ReturnValue"] = 2u;
                return outParams;
            }
            switch (methodName)
            {
                case "GetStringValue":
                case "GetExpandedStringValue":
                case "GetMultiStringValue":
                    outParams["sValue"] = value.Data;
                    break;
                case "GetDWORDValue":
                case "GetBinaryValue":
                    outParams["uValue"] = value.Data;
                    break;
                default:
                    throw new ManagementException("Invalid method " + methodName);
            }
            outParams["ReturnValue"] = 0u;
            return outParams;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        List<ManagementObject> items;
        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator()
        {
            if (items == null) throw new ObjectDisposedException("ManagementObjectCollection");
            return items.GetEnumerator();
        }

        public void Dispose() { items = null; }
    }

    public class ObjectReadyEventArgs : EventArgs
    {
        internal ObjectReadyEventArgs(ManagementBaseObject newObject) { NewObject = newObject; }
        public ManagementBaseObject NewObject { get; private set; }
    }

    public class CompletedEventArgs : EventArgs
    {
        internal CompletedEventArgs(ManagementStatus status) { Status = status; }
        public ManagementStatus Status { get; private set; }
    }

    public delegate void ObjectReadyEventHandler(object sender, ObjectReadyEventArgs e);

    public delegate void CompletedEventHandler(object sender, CompletedEventArgs e);

    public class ManagementOperationObserver
    {
        public event ObjectReadyEventHandler ObjectReady;
        public event CompletedEventHandler Completed;

        internal void Deliver(List<ManagementObject> items, ManagementStatus status)
        {
            foreach (ManagementObject item in items)
                if (ObjectReady != null) ObjectReady(this, new ObjectReadyEventArgs(item));
            if (Completed != null) Completed(this, new CompletedEventArgs(status));
        }
    }

    public class ManagementObjectSearcher : ComponentModel.Component
    {
        readonly ManagementScope scope;
        readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            this.query = query;
        }

        List<ManagementObject> Run()
        {
            if (scope.repository == null) scope.Connect();
            return scope.repository.Select(query.QueryString);
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(Run());
        }

        /// <summary>
        /// Raises ObjectReady once per instance and then Completed, on another thread, as WMI does;
        /// a query that fails completes with its error status.
        /// </summary>
        public void Get(ManagementOperationObserver watcher)
        {
            List<ManagementObject> items = new List<ManagementObject>();
            ManagementStatus status = ManagementStatus.NoError;
            try { items = Run(); }
            catch (ManagementException e) { status = e.Status; }
            new Threading.Thread(() => watcher.Deliver(items, status)) { IsBackground = true }.Start();
        }
    }
}
