/*
 * Reads Win32_Process instances through the inherited WMIBase helpers and gives each process
 * property back as display text, along with a description of it. No code-to-label tables are kept;
 * the constructor fills only the description table and records the short class name.
 * getAllProperties passes the full WMI class name and a computer's host addresses to getInfo. Each
 * accessor reads one property by name with a getter for its type (string, datetime, uint16, uint32
 * or uint64) and formats it with wmi2String. ToList collects every accessor's text under its
 * property name, and MontaMapObjects files objects from an asynchronous query under running line
 * keys.
 */
using System;
using System.Collections;
using System.Management;

// https://msdn.microsoft.com/en-us/library/aa394372
namespace WmiWin32Class
{
    /// <summary>
    /// mapObjects, count and win32ClassName come from WMIBase. The overrides here supply the class
    /// name, the descriptions and the list of properties.
    /// </summary>
    public class Process : WMIBase
    {

        /// <summary>
        /// This is the only table this class fills. Its keys are exactly the names ToList writes,
        /// so getComment works for each key of the ToList result.
        /// </summary>
        private Hashtable mapComments = new Hashtable();
        /// <summary>
        /// The descriptions are filled first, so getComment is usable straight after construction.
        /// win32ClassName gets "Process", while getInfo later receives "Win32_Process".
        /// </summary>
        public Process()
        {
            initializeMaps();
            win32ClassName = "Process";
        }

        /// <summary>
        /// Passes the full WMI class name, plus whatever getHostAddresses returns for sComputer, to
        /// getInfo. sComputer is not checked here.
        /// </summary>
        public override void getAllProperties(String sComputer)
        {
            this.getInfo("Win32_Process", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The lookup is exact and case-sensitive. A missing name such as "processid" makes the
        /// Hashtable indexer return null, and ToString then throws NullReferenceException. A null
        /// key throws ArgumentNullException.
        /// </summary>
        public override string getComment(String key)
        {
            return this.mapComments[key].ToString();
        }

        /// <summary>
        /// Returns null for every name, because no property here is turned into a label through a
        /// code table. Every accessor uses wmi2String directly.
        /// </summary>
        private Hashtable getMap(String typeWmi)
        {
            return null;
        }

        /// <summary>
        /// Indexer assignment adds or overwrites, so a second call rewrites the same entries rather
        /// than throwing on duplicates as Hashtable.Add would. Each key must match the literal used
        /// by that property's accessor and its ToList line.
        /// </summary>
        public void initializeMaps()
        {
            mapComments["Caption"] = "Short description of an object—a one-line string.";
            mapComments["CommandLine"] = "Command line used to start a specific process, if applicable.  This property is new for Windows\u00A0XP.";
            mapComments["CreationClassName"] = "Name of the first concrete class  in the inheritance chain that is used to create an instance. You can use this property with other key properties of the class to uniquely identify all of the instances of the class and its subclasses. This property is inherited from CIM_System";
            mapComments["CreationDate"] = "Date the process begins  executing.";
            mapComments["CSCreationClassName"] = "Creation class name of the scoping computer system.";
            mapComments["CSName"] = "Name of the scoping computer system.";
            mapComments["Description"] = "Description of an object.";
            mapComments["ExecutablePath"] = "Path to the executable file of the process. Example: \"C:\\WINDOWS\\EXPLORER.EXE\"";
            // ExecutionState and Status still get descriptions and accessors, and ToList adds both
            // keys whatever the query returns for them.
            mapComments["ExecutionState"] = "This property is not implemented  and does not get populated for any instance of this class. This property is always NULL";
            mapComments["Handle"] = "Process identifier.";
            mapComments["HandleCount"] = "Total number of open handles owned by the process. HandleCount is the sum of the handles currently open by each thread in this process. A handle is used to examine or modify the system resources. Each handle has an entry in a  table that is maintained  internally. Entries contain the addresses of the resources and data to identify the resource type.";
            mapComments["InstallDate"] = "Date an object is installed. The object may be installed without a value being written to this property.";
            mapComments["KernelModeTime"] = "Time in kernel mode, in 100 nanosecond units. If this information is not available, use a value of 0 (zero). For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["MaximumWorkingSetSize"] = "Maximum working set size of the process. The working set of a process is the set of memory pages visible to the process in physical RAM. These pages are resident, and available for an application to use without triggering a page fault. Example: 1413120";
            mapComments["MinimumWorkingSetSize"] = "Minimum working set size of the process. The working set of a process is the set of memory pages visible to the process in physical RAM. These pages are resident and available for an application to use without triggering a page fault. Example: 20480";
            mapComments["Name"] = "Label for an object. When inherited by a subclass, the property can be overridden to be a key property.";
            mapComments["OSCreationClassName"] = "Creation class name of the scoping operating system.";
            mapComments["OSName"] = "Name of the scoping operating system.";
            mapComments["OtherOperationCount"] = "Number of I/O operations performed that are not  read or write operations. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["OtherTransferCount"] = "Amount of data transferred during operations that are not  read or write operations. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["PageFaults"] = "Number of page faults  that a   process generates. Example: 10";
            mapComments["PageFileUsage"] = "Amount of page file space that a process is using currently. This value is consistent with the VMSize value in TaskMgr.exe. Example: 102435";
            mapComments["ParentProcessId"] = "Unique identifier of the process that creates  a  process. Process identifier numbers are reused, so they only identify a process for the lifetime of that process. It is possible that the process identified by ParentProcessId is terminated, so ParentProcessId may not refer to a running process. It is also possible that ParentProcessId incorrectly refers to a process that reuses a process identifier. You can use the CreationDate property  to determine whether the specified parent was created after  the process represented by this Win32_Process instance was created.";
            mapComments["PeakPageFileUsage"] = "Maximum amount of page file space used during the life of a  process. Example: 102367";
            mapComments["PeakVirtualSize"] = "Maximum virtual address space a process uses  at any one time. Using  virtual address space does not necessarily imply corresponding use of either disk or main memory pages. However, virtual space is finite, and by using too much the process might  not be able  to load libraries. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["PeakWorkingSetSize"] = "Peak working set size of a  process. Example: 1413120";
            mapComments["Priority"] = "Scheduling priority of a process within an operating system. The higher the value, the higher priority a process receives. Priority values can range from 0 (zero), which is the lowest priority  to 31, which is highest priority. Example: 7";
            mapComments["PrivatePageCount"] = "Current number of pages allocated that are only accessible to the process represented by this Win32_Process instance. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["ProcessId"] = "Global process identifier that is used to identify a process. The value is valid from the time a  process is created until it  is terminated.";
            mapComments["QuotaNonPagedPoolUsage"] = "Quota amount of nonpaged pool usage for a process. Example: 15";
            mapComments["QuotaPagedPoolUsage"] = "Quota amount of paged pool usage for a process. Example: 22";
            mapComments["QuotaPeakNonPagedPoolUsage"] = "Peak quota amount of nonpaged pool usage for a process. Example: 31";
            mapComments["QuotaPeakPagedPoolUsage"] = "Peak quota amount of paged pool usage for a process. Example: 31";
            mapComments["ReadOperationCount"] = "Number of read operations performed. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["ReadTransferCount"] = "Amount of data read. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["SessionId"] = "Unique identifier that  an  operating system  generates when a  session is created. A session spans a period of time from logon  until  logoff from  a specific  system.";
            mapComments["Status"] = "This property is not implemented  and does not get populated for any instance of this class. It  is always NULL";
            mapComments["TerminationDate"] = "Process was stopped or terminated. To get the termination time, a handle to the process must be held open. Otherwise, this property returns NULL";
            mapComments["ThreadCount"] = "Number of active threads in a  process. An instruction is the basic unit of execution in a processor, and a thread is the object that executes an instruction. Each  running process has at least one thread.";
            mapComments["UserModeTime"] = "Time in user mode, in 100 nanosecond units. If this information is not available, use a value of 0 (zero). For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["VirtualSize"] = "Current size of the virtual address space that a  process is using, not the physical or virtual memory actually used by the process. Using  virtual address space does not necessarily imply corresponding use of either disk or main memory pages. Virtual space is finite, and by using too much, the process might not be able  to load libraries. This value is consistent with what you see in Perfmon.exe. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["WindowsVersion"] = "Version of Windows in which the process is running. Example: 4.0";
            mapComments["WorkingSetSize"] = "Amount of memory in bytes that a process needs to execute efficiently—for an operating system that uses page-based memory management. If the system does not have enough   memory  (less than the working set size), thrashing occurs. If the size of the working set is not known, use NULL or 0 (zero). If working set data is provided, you can monitor the information to understand the changing memory requirements of a process. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["WriteOperationCount"] = "Number of write operations performed. For more information about using uint64 values in scripts, see Scripting in WMI";
        }

        // Public methods
        public string Caption() { return this.wmi2String(this.getAsString("Caption")); }
        /// <summary>
        /// Text properties are read with getAsString. So is Handle, even though ProcessId and
        /// ParentProcessId are read as uint32 numbers.
        /// </summary>
        public string CommandLine() { return this.wmi2String(this.getAsString("CommandLine")); }
        public string CreationClassName() { return this.wmi2String(this.getAsString("CreationClassName")); }
        /// <summary>
        /// CreationDate, InstallDate and TerminationDate are read with getAsDatetime. Switching a
        /// getter changes the type that wmi2String is given to format.
        /// </summary>
        public string CreationDate() { return this.wmi2String(this.getAsDatetime("CreationDate")); }
        public string CSCreationClassName() { return this.wmi2String(this.getAsString("CSCreationClassName")); }
        public string CSName() { return this.wmi2String(this.getAsString("CSName")); }
        public string Description() { return this.wmi2String(this.getAsString("Description")); }
        public string ExecutablePath() { return this.wmi2String(this.getAsString("ExecutablePath")); }
        /// <summary>
        /// ExecutionState is the only property in this class read with getAsUint16.
        /// </summary>
        public string ExecutionState() { return this.wmi2String(this.getAsUint16("ExecutionState")); }
        public string Handle() { return this.wmi2String(this.getAsString("Handle")); }
        /// <summary>
        /// Counts and sizes that fit 32 bits are read as uint32, including HandleCount, PageFaults,
        /// the page file figures, Priority, the quota figures, SessionId and ThreadCount.
        /// </summary>
        public string HandleCount() { return this.wmi2String(this.getAsUint32("HandleCount")); }
        public string InstallDate() { return this.wmi2String(this.getAsDatetime("InstallDate")); }
        /// <summary>
        /// Read as uint64, like UserModeTime, the operation and transfer counts, PeakVirtualSize,
        /// PrivatePageCount, VirtualSize and WorkingSetSize. A uint32 getter tops out at
        /// 4294967295.
        /// </summary>
        public string KernelModeTime() { return this.wmi2String(this.getAsUint64("KernelModeTime")); }
        /// <summary>
        /// The working-set limits are read as uint32, while WorkingSetSize itself is read as
        /// uint64.
        /// </summary>
        public string MaximumWorkingSetSize() { return this.wmi2String(this.getAsUint32("MaximumWorkingSetSize")); }
        public string MinimumWorkingSetSize() { return this.wmi2String(this.getAsUint32("MinimumWorkingSetSize")); }
        public string Name() { return this.wmi2String(this.getAsString("Name")); }
        public string OSCreationClassName() { return this.wmi2String(this.getAsString("OSCreationClassName")); }
        public string OSName() { return this.wmi2String(this.getAsString("OSName")); }
        public string OtherOperationCount() { return this.wmi2String(this.getAsUint64("OtherOperationCount")); }
        public string OtherTransferCount() { return this.wmi2String(this.getAsUint64("OtherTransferCount")); }
        public string PageFaults() { return this.wmi2String(this.getAsUint32("PageFaults")); }
        public string PageFileUsage() { return this.wmi2String(this.getAsUint32("PageFileUsage")); }
        /// <summary>
        /// The parent id is formatted as a plain number; nothing here checks whether that process
        /// still exists.
        /// </summary>
        public string ParentProcessId() { return this.wmi2String(this.getAsUint32("ParentProcessId")); }
        public string PeakPageFileUsage() { return this.wmi2String(this.getAsUint32("PeakPageFileUsage")); }
        public string PeakVirtualSize() { return this.wmi2String(this.getAsUint64("PeakVirtualSize")); }
        public string PeakWorkingSetSize() { return this.wmi2String(this.getAsUint32("PeakWorkingSetSize")); }
        public string Priority() { return this.wmi2String(this.getAsUint32("Priority")); }
        public string PrivatePageCount() { return this.wmi2String(this.getAsUint64("PrivatePageCount")); }
        public string ProcessId() { return this.wmi2String(this.getAsUint32("ProcessId")); }
        public string QuotaNonPagedPoolUsage() { return this.wmi2String(this.getAsUint32("QuotaNonPagedPoolUsage")); }
        public string QuotaPagedPoolUsage() { return this.wmi2String(this.getAsUint32("QuotaPagedPoolUsage")); }
        public string QuotaPeakNonPagedPoolUsage() { return this.wmi2String(this.getAsUint32("QuotaPeakNonPagedPoolUsage")); }
        public string QuotaPeakPagedPoolUsage() { return this.wmi2String(this.getAsUint32("QuotaPeakPagedPoolUsage")); }
        public string ReadOperationCount() { return this.wmi2String(this.getAsUint64("ReadOperationCount")); }
        public string ReadTransferCount() { return this.wmi2String(this.getAsUint64("ReadTransferCount")); }
        public string SessionId() { return this.wmi2String(this.getAsUint32("SessionId")); }
        /// <summary>
        /// Status is read as a string, while ExecutionState is read as uint16.
        /// </summary>
        public string Status() { return this.wmi2String(this.getAsString("Status")); }
        public string TerminationDate() { return this.wmi2String(this.getAsDatetime("TerminationDate")); }
        public string ThreadCount() { return this.wmi2String(this.getAsUint32("ThreadCount")); }
        public string UserModeTime() { return this.wmi2String(this.getAsUint64("UserModeTime")); }
        public string VirtualSize() { return this.wmi2String(this.getAsUint64("VirtualSize")); }
        public string WindowsVersion() { return this.wmi2String(this.getAsString("WindowsVersion")); }
        /// <summary>
        /// This is the only accessor that adds unit text. The result is wmi2String's text, then "
        /// in bytes (", then getCapacidade's text, then ")". getAsUint64 is called twice, once for
        /// each helper. C# concatenation treats a null part as empty text, so a null from either
        /// helper still leaves the fixed words.
        /// </summary>
        public string WorkingSetSize() { return this.wmi2String(this.getAsUint64("WorkingSetSize"))  + " in bytes (" + this.getCapacidade(this.getAsUint64("WorkingSetSize"))+ ")"; }
        public string WriteOperationCount() { return this.wmi2String(this.getAsUint64("WriteOperationCount")); }
        // MontaMapObjects
        public override Hashtable ToList()
        {
            // mapObjects is emptied first, so the result holds only this pass's 44 keys. Each
            // accessor runs once, so an exception from any read ends the call. A Hashtable does
            // not keep the order of these calls.
            mapObjects.Clear();
            addToHashtable("Caption", Caption());
            addToHashtable("CommandLine", CommandLine());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("CreationDate", CreationDate());
            addToHashtable("CSCreationClassName", CSCreationClassName());
            addToHashtable("CSName", CSName());
            addToHashtable("Description", Description());
            addToHashtable("ExecutablePath", ExecutablePath());
            addToHashtable("ExecutionState", ExecutionState());
            addToHashtable("Handle", Handle());
            addToHashtable("HandleCount", HandleCount());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("KernelModeTime", KernelModeTime());
            addToHashtable("MaximumWorkingSetSize", MaximumWorkingSetSize());
            addToHashtable("MinimumWorkingSetSize", MinimumWorkingSetSize());
            addToHashtable("Name", Name());
            addToHashtable("OSCreationClassName", OSCreationClassName());
            addToHashtable("OSName", OSName());
            addToHashtable("OtherOperationCount", OtherOperationCount());
            addToHashtable("OtherTransferCount", OtherTransferCount());
            addToHashtable("PageFaults", PageFaults());
            addToHashtable("PageFileUsage", PageFileUsage());
            addToHashtable("ParentProcessId", ParentProcessId());
            addToHashtable("PeakPageFileUsage", PeakPageFileUsage());
            addToHashtable("PeakVirtualSize", PeakVirtualSize());
            addToHashtable("PeakWorkingSetSize", PeakWorkingSetSize());
            addToHashtable("Priority", Priority());
            addToHashtable("PrivatePageCount", PrivatePageCount());
            addToHashtable("ProcessId", ProcessId());
            addToHashtable("QuotaNonPagedPoolUsage", QuotaNonPagedPoolUsage());
            addToHashtable("QuotaPagedPoolUsage", QuotaPagedPoolUsage());
            addToHashtable("QuotaPeakNonPagedPoolUsage", QuotaPeakNonPagedPoolUsage());
            addToHashtable("QuotaPeakPagedPoolUsage", QuotaPeakPagedPoolUsage());
            addToHashtable("ReadOperationCount", ReadOperationCount());
            addToHashtable("ReadTransferCount", ReadTransferCount());
            addToHashtable("SessionId", SessionId());
            addToHashtable("Status", Status());
            addToHashtable("TerminationDate", TerminationDate());
            addToHashtable("ThreadCount", ThreadCount());
            addToHashtable("UserModeTime", UserModeTime());
            addToHashtable("VirtualSize", VirtualSize());
            addToHashtable("WindowsVersion", WindowsVersion());
            // Unlike every other entry, this value carries the unit suffix added by its accessor,
            // so it is not a bare number.
            addToHashtable("WorkingSetSize", WorkingSetSize());
            addToHashtable("WriteOperationCount", WriteOperationCount());
            // The inherited table is returned itself, not a copy, so the next ToList clears what
            // an earlier caller holds.
            return mapObjects;
        }
        /// <summary>
        /// The handler matches the System.Management ObjectReady signature and files each delivered
        /// NewObject under a line key.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // count is read, then incremented: with count at 0 the keys run "L0", "L1" and so on.
            // It is not reset here, so numbering carries over between queries on one instance.
            string idx = string.Format("L{0}", count++);
            addMoToMapLine(idx, obj.NewObject);
        }
    }
}
