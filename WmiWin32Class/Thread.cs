/*
 * Reads Win32_Thread instances through WMI and turns each property into display text.
 * getAllProperties hands the class name and the addresses for a computer to the base getInfo. When
 * MontaMapObjects is attached to an ObjectReady event, it stores each arriving object under a line
 * key such as L0 or L1. Accessors each read one property through typed base getters;
 * ExecutionState, ThreadState and ThreadWaitReason are numeric codes passed with a table from
 * getMap so map2String can show their meaning. ToList gathers the accessor results into
 * mapObjects, and getComment returns the description for a property name.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class {
    public class Thread : WMIBase {
        /// <summary>
        /// Names for ExecutionState codes 0 through 6, keyed by boxed int values.
        /// </summary>
        private Hashtable mapExecutionState = new Hashtable();
        /// <summary>
        /// Name and meaning for ThreadState codes 0 through 7, with one string per code.
        /// </summary>
        private Hashtable mapThreadState = new Hashtable();
        /// <summary>
        /// Names for ThreadWaitReason codes 0 through 20.
        /// </summary>
        private Hashtable mapThreadWaitReason = new Hashtable();
        /// <summary>
        /// Description for each property name, used by getComment; each of the 21 names ToList uses
        /// has an entry.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The tables are filled before win32ClassName is set, so they are ready when any accessor
        /// runs. The short name Thread differs from the Win32_Thread name that getAllProperties
        /// passes on.
        /// </summary>
        public Thread() {
            initializeMaps();
            win32ClassName = "Thread";
        }

        public string Caption() {
            // Plain string properties go through getAsString and then wmi2String, giving the
            // caller text.
            return wmi2String(getAsString("Caption"));
        }

        public string CreationClassName() {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string CSCreationClassName() {
            return wmi2String(getAsString("CSCreationClassName"));
        }

        public string CSName() {
            return wmi2String(getAsString("CSName"));
        }

        public string Description() {
            return wmi2String(getAsString("Description"));
        }

        public string ElapsedTime() {
            // ElapsedTime is read with the unsigned 64-bit getter, as is KernelModeTime.
            return wmi2String(getAsUint64("ElapsedTime"));
        }

        public string ExecutionState() {
            // typeWmi both names the property and selects the table in getMap, so the two must
            // stay spelled alike. ExecutionState is read as an unsigned 16-bit value, whereas
            // ThreadState and ThreadWaitReason are read as unsigned 32-bit ones.
            string typeWmi = "ExecutionState";
            return map2String(getAsUint16(typeWmi), getMap(typeWmi));
        }

        public string Handle() {
            return wmi2String(getAsString("Handle"));
        }

        public string InstallDate() {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string KernelModeTime() {
            return wmi2String(getAsUint64("KernelModeTime"));
        }

        public string Name() {
            return wmi2String(getAsString("Name"));
        }

        public string OSCreationClassName() {
            return wmi2String(getAsString("OSCreationClassName"));
        }

        public string OSName() {
            return wmi2String(getAsString("OSName"));
        }

        public string Priority() {
            // Priority and PriorityBase are both read as unsigned 32-bit numbers and shown as
            // plain numbers, without a lookup table.
            return wmi2String(getAsUint32("Priority"));
        }

        public string PriorityBase() {
            return wmi2String(getAsUint32("PriorityBase"));
        }

        public string ProcessCreationClassName() {
            return wmi2String(getAsString("ProcessCreationClassName"));
        }

        public string ProcessHandle() {
            return wmi2String(getAsString("ProcessHandle"));
        }

        public string StartAddress() {
            // StartAddress is read with the unsigned 32-bit getter before formatting.
            return wmi2String(getAsUint32("StartAddress"));
        }

        public string Status() {
            return wmi2String(getAsString("Status"));
        }

        public string ThreadState() {
            string typeWmi = "ThreadState";
            // The ThreadState code and mapThreadState go to map2String together.
            return map2String(getAsUint32(typeWmi), getMap(typeWmi));
        }

        public string ThreadWaitReason() {
            string typeWmi = "ThreadWaitReason";
            // Same pattern for ThreadWaitReason, paired with mapThreadWaitReason.
            return map2String(getAsUint32(typeWmi), getMap(typeWmi));
        }

        public override Hashtable ToList() {
            // Clearing the shared mapObjects first keeps earlier results out. The table returned
            // is that same field, which the next call clears again.
            mapObjects.Clear();
            // Each accessor runs in order and its string is stored under the property name, which
            // is also the key getComment expects.
            addToHashtable("Caption", Caption());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("CSCreationClassName", CSCreationClassName());
            addToHashtable("CSName", CSName());
            addToHashtable("Description", Description());
            addToHashtable("ElapsedTime", ElapsedTime());
            addToHashtable("ExecutionState", ExecutionState());
            addToHashtable("Handle", Handle());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("KernelModeTime", KernelModeTime());
            addToHashtable("Name", Name());
            addToHashtable("OSCreationClassName", OSCreationClassName());
            addToHashtable("OSName", OSName());
            addToHashtable("Priority", Priority());
            addToHashtable("PriorityBase", PriorityBase());
            addToHashtable("ProcessCreationClassName", ProcessCreationClassName());
            addToHashtable("ProcessHandle", ProcessHandle());
            addToHashtable("StartAddress", StartAddress());
            addToHashtable("Status", Status());
            addToHashtable("ThreadState", ThreadState());
            addToHashtable("ThreadWaitReason", ThreadWaitReason());
            return (mapObjects);
        }

        // Esta função é uma adaptação do exemplo de Watch all system events 
        // no site:
        // http://www.geekpedia.com/code112_Watch-all-applications
        // -and-services-events-using-CSharp.html
        public override void MontaMapObjects(object sender,
                                   ObjectReadyEventArgs obj) {
            // count++ takes the current value and then increments it. With count at 0 the key is
            // L0 and count becomes 1, so successive objects get L0, L1, L2 and so on.
            string chave = string.Format("L{0}", count++);
            // obj.NewObject is the management object the ObjectReady event carries; addMoToMapLine
            // files it under that key.
            addMoToMapLine(chave, obj.NewObject);
        }

        // criando um mapa para obter a resposta amigável ao
        // usuário. A chave do elemento é uma propriedade
        // e, para facilitar a obtenção, criamos uma variável
        // typeWmi que diferencia a propriedade cujo
        // mode valor é amigável.
        private Hashtable getMap(string typeWmi) {
            // Three properties have tables; every other name gets null.
            switch (typeWmi) {
                case "ExecutionState":
                    return mapExecutionState;
                case "ThreadState":
                    return mapThreadState;
                case "ThreadWaitReason":
                    return mapThreadWaitReason;
            }
            return null;
        }

        /// <summary>
        /// Public, and also run by the constructor. Calling it again reassigns the same keys, so
        /// values are replaced rather than duplicated.
        /// </summary>
        public void initializeMaps() {
            // Fonte: http://msdn.microsoft.com/en-us/library/windows/
            // desktop/aa394701(v=vs.85).aspx
            mapExecutionState[0] = "Unknown";
            // Keys here are boxed int values. Hashtable matches keys with Equals, and a boxed int
            // equals only another boxed int of the same value. A lookup therefore finds these
            // entries only with an int key, not with a ushort or uint of the same number.
            mapExecutionState[1] = "Other";
            mapExecutionState[2] = "Ready";
            mapExecutionState[3] = "Running";
            mapExecutionState[4] = "Blocked";
            mapExecutionState[5] = "Suspended Blocked";
            mapExecutionState[6] = "Suspended Ready";

            // Each ThreadState entry holds the state name, a dash and its meaning, so one string
            // gives both the label and the explanation.
            mapThreadState[0] = "Initialized — It is recognized by the microkernel.";
            mapThreadState[1] = "Ready — It is prepared to run on the next available processor.";
            mapThreadState[2] = "Running — It is executing.";
            mapThreadState[3] = "Standby — It is about to run, only one thread may " +
                                "be in this state at a time.";
            mapThreadState[4] = "Terminated — It is finished executing.";
            mapThreadState[5] = "Waiting — It is not ready for the processor, when ready," +
                                " it will be rescheduled.";
            mapThreadState[6] = "Transition — The thread is waiting for resources " +
                                "other than the processor,";
            mapThreadState[7] = "Unknown — The thread state is unknown.";

            // Each code from 0 through 20 has exactly one entry; several names appear under more
            // than one code.
            mapThreadWaitReason[0] = "Executive";
            mapThreadWaitReason[1] = "FreePage";
            mapThreadWaitReason[2] = "PageIn";
            mapThreadWaitReason[3] = "PoolAllocation";
            mapThreadWaitReason[4] = "ExecutionDelay";
            mapThreadWaitReason[5] = "FreePage";
            mapThreadWaitReason[6] = "PageIn";
            mapThreadWaitReason[7] = "Executive";
            mapThreadWaitReason[8] = "FreePage";
            mapThreadWaitReason[9] = "PageIn";
            mapThreadWaitReason[10] = "PoolAllocation";
            mapThreadWaitReason[11] = "ExecutionDelay";
            mapThreadWaitReason[12] = "FreePage";
            mapThreadWaitReason[13] = "PageIn";
            mapThreadWaitReason[14] = "EventPairHigh";
            mapThreadWaitReason[15] = "EventPairLow";
            mapThreadWaitReason[16] = "LPCReceive";
            mapThreadWaitReason[17] = "LPCReply";
            mapThreadWaitReason[18] = "VirtualMemory";
            mapThreadWaitReason[19] = "PageOut";
            mapThreadWaitReason[20] = "Unknown";

            // Fonte:http://msdn.microsoft.com/en-us/library/
            // windows/desktop/aa394701(v=vs.85).aspx
            mapComments["Caption"] =
                "Short description of the object.";
            mapComments["CreationClassName"] =
                "Name of the first concrete class to appear in the inheritance chain " +
                "used in the creation of an instance. When used with the other key properties " +
                "of the class, this property allows all instances of this class and its " +
                "subclasses to be uniquely identified.";
            mapComments["CSCreationClassName"] =
                "Creation class name of the scoping computer system.";
            mapComments["CSName"] =
                "Name of the scoping computer system.";
            mapComments["Description"] =
                "Description of the object.";
            mapComments["ElapsedTime"] =
                "Total execution time given to this thread since its creation. For more " +
                "information about using uint64 values in scripts, see Scripting in WMI";
            // ExecutionState, ThreadState and ThreadWaitReason are described here as whole
            // properties; the meanings of their individual codes come from the three tables above.
            mapComments["ExecutionState"] =
                "Current operating condition of the thread.";
            mapComments["Handle"] =
                "Handle to a thread. The handle has full access rights by default. With the correct security access, " +
                "the handle can be used in any function that accepts a thread handle. Depending on the inheritance " +
                "flag specified when it is created, this handle can be inherited by child processes.";
            mapComments["InstallDate"] =
                "Object was installed. This property does not need a value to indicate that the " +
                "object is installed.";
            mapComments["KernelModeTime"] =
                "Time in kernel mode, in 100 nanosecond units. If this information is " +
                "not available, a value of 0 (zero) should be " +
                "used. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Name"] =
                "Label by which the object is known. When subclassed, the " +
                "property can be overridden to be a key property.";
            mapComments["OSCreationClassName"] =
                "Creation class name of the scoping operating " +
                "system.";
            mapComments["OSName"] =
                "Name of the scoping operating system.";
            mapComments["Priority"] =
                "Dynamic priority of the thread. Each thread has a dynamic priority that the scheduler uses to " +
                "determine which thread to execute. Initially, a thread's dynamic priority is the same as its " +
                "base priority. The system can raise and lower the dynamic priority, to ensure that it is " +
                "responsive (guaranteeing that no threads are starved for processor time). The system does not " +
                "boost the priority of threads with a base priority level between 16 and 31. Only threads with " +
                "a base priority between 0 and 15 receive dynamic priority boosts. Higher numbers indicate " +
                "higher priorities.";
            mapComments["PriorityBase"] =
                "Current base priority of a thread. The operating system may raise the thread's dynamic priority " +
                "above the base priority if the thread is handling user input, or lower it toward the base " +
                "priority if the thread becomes compute-bound. The PriorityBase property can have a value " +
                "between 0 and 31.";
            mapComments["ProcessCreationClassName"] =
                "Value of the scoping process CreationClassName property.";
            mapComments["ProcessHandle"] =
                "Process that created the thread. The contents of this property can be used by Windows application programming interface (API) elements.";
            mapComments["StartAddress"] =
                "Starting address of the thread. Because any application with appropriate access to the thread can change the thread's " +
                "context, this value may only be an approximation of the thread's starting address.";
            mapComments["Status"] =
                "Current status of the object. Various operational and nonoperational " +
                "statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", " +
                "and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be " +
                "functioning properly but predicting a failure in the near future). " +
                "Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and " +
                "\"Service\". The latter, \"Service\", could apply during mirror-resilvering " +
                "of a disk, reload of a user permissions list, or other administrative " +
                "work. Not all such work is online, yet the managed element is neither \"OK\" " +
                "nor in one of the other states. " +
                "The values are: \"OK\" " + "\"Error\" " + "\"Degraded\" " +
                "\"Unknown\" " + "\"Pred Fail\" " + "\"Starting\" " + "\"Stopping\" " +
                "\"Service\"";
            mapComments["ThreadState"] =
                "Current execution state for the thread.";
            mapComments["ThreadWaitReason"] =
                "Reason why the thread is waiting. This value is only valid if the ThreadState member is set to Waiting (6). Event " +
                "pairs allow communication with protected subsystems.";
        }


        public override string getComment(string key) {
            // The Hashtable indexer returns null for a missing key, so ToString then throws
            // NullReferenceException. Pass one of the property names set in initializeMaps, with
            // matching case.
            return (mapComments[key].ToString());
        }

        public override void getAllProperties(string sComputer) {
            // Passes the full WMI class name and whatever getHostAddresses returns for sComputer
            // to the base getInfo.
            getInfo("Win32_Thread", getHostAddresses(sComputer));
        }
    }
}
