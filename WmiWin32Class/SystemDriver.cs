/*
 * Reads the properties of Win32_SystemDriver instances through WMI and hands each one back as
 * display text. getAllProperties passes the WMI class name and the addresses that getHostAddresses
 * returns for a computer to the base getInfo. When MontaMapObjects is attached to an ObjectReady
 * event, it files each arriving object under a generated line key. Each accessor reads one
 * property with a typed base getter and formats it; ErrorControl and StartMode also pass a lookup
 * table from getMap so the raw value can be shown with its meaning. ToList collects the accessor
 * results into the shared mapObjects table, and getComment serves the property descriptions.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class {
    public class SystemDriver : WMIBase {
        /// <summary>
        /// Meaning of each ErrorControl value, keyed by the strings WMI reports for that property.
        /// It is filled once in initializeMaps and reached only through getMap, so a value not
        /// listed here has no entry.
        /// </summary>
        private Hashtable mapErrorControl = new Hashtable();
        /// <summary>
        /// Meaning of each StartMode value. Hashtable compares string keys with ordinal,
        /// case-sensitive equality by default, so the key auto would not find the Auto entry.
        /// </summary>
        private Hashtable mapStartMode = new Hashtable();
        /// <summary>
        /// Description text for each property, keyed by the same names ToList passes to
        /// addToHashtable. Each of those 21 names has an entry, so a key taken from that list
        /// resolves in getComment.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// initializeMaps runs first so the tables are filled before any accessor or getComment can
        /// read them. win32ClassName holds the short name SystemDriver, while getAllProperties
        /// passes the full Win32_SystemDriver name.
        /// </summary>
        public SystemDriver() {
            initializeMaps();
            win32ClassName = "SystemDriver";
        }

        public string AcceptPause() {
            // Boolean properties are read with getAsBoolean and then passed to wmi2String, so the
            // caller receives a string whatever the WMI type.
            return wmi2String(getAsBoolean("AcceptPause"));
        }

        public string AcceptStop() {
            return wmi2String(getAsBoolean("AcceptStop"));
        }

        public string Caption() {
            // String properties use the same two-step read: getAsString fetches the value and
            // wmi2String turns it into the text the caller gets.
            return wmi2String(getAsString("Caption"));
        }

        public string CreationClassName() {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string Description() {
            return wmi2String(getAsString("Description"));
        }

        public string DesktopInteract() {
            return wmi2String(getAsBoolean("DesktopInteract"));
        }

        public string DisplayName() {
            return wmi2String(getAsString("DisplayName"));
        }

        public string ErrorControl() {
            // typeWmi names both the property that is read and the table chosen in getMap. A
            // change to this string must match a case label there, or map2String receives null as
            // its table. The raw ErrorControl value and its table travel together to map2String.
            string typeWmi = "ErrorControl";
            return map2String(getAsString(typeWmi), getMap(typeWmi));
        }

        public string ExitCode() {
            // Read as an unsigned 32-bit number before formatting, as is ServiceSpecificExitCode.
            return wmi2String(getAsUint32("ExitCode"));
        }

        public string InstallDate() {
            // InstallDate is the only property in this class read with getAsDatetime rather than
            // as a string, bool or number.
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string Name() {
            return wmi2String(getAsString("Name"));
        }

        public string PathName() {
            return wmi2String(getAsString("PathName"));
        }

        public string ServiceSpecificExitCode() {
            return wmi2String(getAsUint32("ServiceSpecificExitCode"));
        }

        public string ServiceType() {
            return wmi2String(getAsString("ServiceType"));
        }

        public string Started() {
            return wmi2String(getAsBoolean("Started"));
        }

        public string StartMode() {
            // Same pattern as ErrorControl: the StartMode string is read and paired with
            // mapStartMode from getMap.
            string typeWmi = "StartMode";
            return map2String(getAsString(typeWmi), getMap(typeWmi));
        }

        public string StartName() {
            return wmi2String(getAsString("StartName"));
        }

        public string State() {
            return wmi2String(getAsString("State"));
        }

        public string Status() {
            return wmi2String(getAsString("Status"));
        }

        public string SystemCreationClassName() {
            return wmi2String(getAsString("SystemCreationClassName"));
        }

        public string SystemName() {
            return wmi2String(getAsString("SystemName"));
        }

        public override Hashtable ToList() {
            // Clearing first keeps values from an earlier call out of the result. The returned
            // Hashtable is the mapObjects field itself, so the next ToList call empties the table
            // an earlier caller still holds.
            mapObjects.Clear();
            // The accessors run in this order and each result is stored under the property name.
            // These names match the keys in mapComments, so a caller can pair each value with
            // getComment.
            addToHashtable("AcceptPause", AcceptPause());
            addToHashtable("AcceptStop", AcceptStop());
            addToHashtable("Caption", Caption());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("Description", Description());
            addToHashtable("DesktopInteract", DesktopInteract());
            addToHashtable("DisplayName", DisplayName());
            addToHashtable("ErrorControl", ErrorControl());
            addToHashtable("ExitCode", ExitCode());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("Name", Name());
            addToHashtable("PathName", PathName());
            addToHashtable("ServiceSpecificExitCode", ServiceSpecificExitCode());
            addToHashtable("ServiceType", ServiceType());
            addToHashtable("Started", Started());
            addToHashtable("StartMode", StartMode());
            addToHashtable("StartName", StartName());
            addToHashtable("State", State());
            addToHashtable("Status", Status());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            return (mapObjects);
        }

        // Esta função é uma adaptação do exemplo de Watch all system events 
        // no site:
        // http://www.geekpedia.com/code112_Watch-all-applications
        // -and-services-events-using-CSharp.html
        public override void MontaMapObjects(object sender,
                                   ObjectReadyEventArgs obj) {
            // count++ yields the current value and then increments it. With count at 3 the key is
            // L3 and count moves to 4, so each object the event delivers gets a distinct key as
            // long as count is not reset.
            string chave = string.Format("L{0}", count++);
            // obj.NewObject is the management object carried by the ObjectReady event;
            // addMoToMapLine stores it under the new key.
            addMoToMapLine(chave, obj.NewObject);
        }

        // criando um mapa para obter a resposta amigável ao
        // usuário. A chave do elemento é uma propriedade
        // e, para facilitar a obtenção, criamos uma variável
        // typeWmi que diferencia a propriedade cujo
        // mode valor é amigável.
        private Hashtable getMap(string typeWmi) {
            // Only the two properties with friendly values have tables; any other name reaches the
            // null return.
            switch (typeWmi) {
                case "ErrorControl":
                    return mapErrorControl;
                case "StartMode":
                    return mapStartMode;
            }
            return null;
        }

        /// <summary>
        /// Public, and also called by the constructor. A second call reassigns the same keys, and
        /// because the Hashtable indexer replaces an existing key, entries are overwritten rather
        /// than duplicated.
        /// </summary>
        public void initializeMaps() {
            // Indexer assignment adds or replaces the entry for each ErrorControl string. The
            // value is the text shown in place of the raw value.
            mapErrorControl["Ignore"] =
                "User is not notified.";
            mapErrorControl["Normal"] =
                "User is notified.";
            mapErrorControl["Severe"] =
                "System is restarted with the last-known-good configuration.";
            mapErrorControl["Critical"] =
                "System attempts to restart with a good configuration.";
            mapErrorControl["Unknown"] =
                "Cause of the failure is unknown.";

            // The keys match the StartMode strings WMI reports, as in Service.
            mapStartMode["Boot"] =
                "Device driver started by the operating system loader (valid only for driver services).";
            mapStartMode["System"] =
                "Device driver started by the operating system initialization process. This value is valid only for driver services.";
            mapStartMode["Auto"] =
                "Service to be started automatically by the service control manager during system startup.";
            mapStartMode["Manual"] =
                "Service to be started by the Service Control Manager when a process calls the StartService method.";
            mapStartMode["Disabled"] =
                "Service that cannot be started.";

            // Fonte: http://msdn.microsoft.com/en-us/library/windows/
            // desktop/aa394418(v=vs.85).aspx

            mapComments["AcceptPause"] =
                "Service can be paused.";
            mapComments["AcceptStop"] =
                "Service can be stopped.";
            mapComments["Caption"] =
                "Short description of the object.";
            mapComments["CreationClassName"] =
                "Name of the first concrete class to appear in the inheritance chain " +
                "used in the creation of an instance. When used with the other key properties " +
                "of the class, this property allows all instances of this class and its " +
                "subclasses to be uniquely identified.";
            mapComments["Description"] =
                "Description of the object.";
            mapComments["DesktopInteract"] =
                "This service can create or communicate with windows on the desktop.";
            mapComments["DisplayName"] =
                "Display name of the service. This string has a maximum length of " +
                "256 characters. The name is case-preserved in the Service Control Manager. " +
                "DisplayName comparisons are always case-insensitive. Constraints: Accepts the same " +
                "value as the Name property. Example: \"Atdisk\"";
            // Only the property as a whole is described here; the meaning of each individual
            // ErrorControl value is kept in mapErrorControl.
            mapComments["ErrorControl"] =
                "Severity of the error if this service fails to start during startup. This value " +
                "indicates the action taken by the startup program if failure occurs. " +
                "All errors are logged by the computer system.";
            mapComments["ExitCode"] =
                "Windows error code defining any problems encountered in starting or stopping " +
                "the service. This property is set to ERROR_SERVICE_SPECIFIC_ERROR (1066) when the error is unique to " +
                "the service represented by this class, and information about " +
                "the error is available in the ServiceSpecificExitCode property. The service sets this value to NO_ERROR " +
                "when running, and again upon normal termination.";
            mapComments["InstallDate"] =
                "Object was installed. This property does not need a value to indicate that the " +
                "object is installed.";
            mapComments["Name"] =
                "Unique identifier for the service which provides an indication of " +
                "the functionality that is managed. This functionality is described in more detail in the " +
                "object Description property.";
            mapComments["PathName"] =
                "Fully qualified path to the service binary file that implements the service. " +
                "Example: \"\\SystemRoot\\System32\\drivers\\afd.sys\"";
            mapComments["ServiceSpecificExitCode"] =
                "Service-specific error code for errors that occur while the service is either " +
                "starting or stopping. The exit codes are defined by the service represented by this class. " +
                "This value is only set when the ExitCode property value is ERROR_SERVICE_SPECIFIC_ERROR (1066).";
            mapComments["ServiceType"] =
                "Type of service provided to calling processes. The values are: " +
                "\"Kernel Driver\" " + "\"File System Driver\" " + "\"Adapter\" " +
                "\"Recognizer Driver\" " + "\"Own Process\" " + "\"Share Process\" " +
                "\"Interactive Process\"";
            mapComments["Started"] =
                "Service has been started.";
            mapComments["StartMode"] =
                "Severity of the error if this service fails to start during startup. " +
                "The value indicates the action taken by the startup program if failure occurs. " +
                "All errors are logged by the computer system.";
            mapComments["StartName"] =
                "Account name under which the service runs. Depending on the service type, the " +
                "account name may be in the form of DomainName\\Username. The service process will " +
                "be logged using one of these two forms when it runs. If the account belongs to the " +
                "built-in domain, .\\Username can be specified. If NULL is specified, the service will " +
                "be logged on as the LocalSystem account. For kernel or system-level drivers, StartName " +
                "contains the driver object name (that is, \\FileSystem\\Rdr or \\Driver\\Xns) " +
                "which the input and output (I/O) system uses to load the device driver. Additionally, " +
                "if NULL is specified, the driver runs with a default object name created by the I/O system " +
                "based on the service name. " + "Windows\u00A0XP: You can " +
                " use User Principal Name (UPN) format (Username@DomainName) to specify the StartName " +
                "Example: \"DWDOM\\Admin\"";
            mapComments["State"] =
                "Current state of the base service. The values are: " +
                "\"Stopped\" " + "\"Start Pending\" " + "\"Stop Pending\" " +
                "\"Running\" " + "\"Continue Pending\" " + "\"Pause Pending\" " +
                "\"Paused\" " + "\"Unknown\"";
            mapComments["Status"] =
                "Current status of the object. Various operational and nonoperational " +
                "statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", " +
                "and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be " +
                "functioning properly but predicting a failure in the near future). " +
                "Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and " +
                "\"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, " +
                "reload of a user permissions list, or other administrative work. Not all such " +
                "work is online, yet the managed element is neither \"OK\" nor in one of the other " +
                "states. " +
                "The values are: " + "\"OK\" " + "\"Error\" " + "\"Degraded\" " +
                "\"Unknown\" " + "\"Pred Fail\" " + "\"Starting\" " + "\"Stopping\" " +
                "\"Service\"";
            mapComments["SystemCreationClassName"] =
                "Type name of the system that hosts this service.";
            mapComments["SystemName"] =
                "Name of the system that hosts this service.";
        }

        public override string getComment(string key) {
            // The Hashtable indexer returns null for a key it lacks, so ToString then throws
            // NullReferenceException. The key must be one of the property names set in
            // initializeMaps, spelled with the same case.
            return (mapComments[key].ToString());
        }
        public override void getAllProperties(string sComputer) {
            // Passes the full WMI class name and whatever getHostAddresses returns for sComputer
            // on to the base getInfo.
            getInfo("Win32_SystemDriver", getHostAddresses(sComputer));
        }
    }
}
