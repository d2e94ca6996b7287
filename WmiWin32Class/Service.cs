/*
 * Reads the WMI class Win32_Service and presents each property as a string. getAllProperties
 * starts the query for a computer. MontaMapObjects files each WMI object it is handed under a
 * numbered line key. The getters read one named property each through the inherited typed readers.
 * ToList collects all 24 properties into the shared mapObjects table, and getComment returns a
 * fixed English description for any of those same 24 names. The constructor fills every table
 * before any other call, so descriptions and the ErrorControl and StartMode decode tables are
 * usable straight after construction.
 */
using System;
using System.Management;
using System.Collections;
using Microsoft.Win32;

namespace WmiWin32Class
{
    /// <summary>
    /// Declares none of getInfo, getHostAddresses, the getAs readers, wmi2String, map2String,
    /// addToHashtable, addMoToMapLine, mapObjects, count or win32ClassName; all of them come from
    /// WMIBase.
    /// </summary>
    public class Service : WMIBase
    {
        /// <summary>
        /// Queries the WMI class Win32_Service. getInfo gets the address list that getHostAddresses
        /// builds from sComputer, not the computer name itself.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_Service", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The Hashtable indexer returns null for a key that initializeMaps never set, and ToString
        /// on that null throws NullReferenceException. Only the 24 property names registered in
        /// mapComments are valid keys.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Keyed by the string form of the ErrorControl value, such as "Normal", with a sentence on
        /// what follows a failed start.
        /// </summary>
        Hashtable mapErrorControl = new Hashtable();
        /// <summary>
        /// Keyed by the string form of the StartMode value, such as "Auto", with a sentence on how
        /// the service gets started.
        /// </summary>
        Hashtable mapStartMode = new Hashtable();
        /// <summary>
        /// Holds one description per property name; its 24 keys are exactly the names ToList adds,
        /// so every key of the ToList result can be passed to getComment.
        /// </summary>
        Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Only "ErrorControl" and "StartMode" have a decode table; any other name, and null,
        /// matches no case and falls through to return null.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch(typeWmi)
            {
                case "ErrorControl":
                    return mapErrorControl;
                case "StartMode":
                    return mapStartMode;
            }
            return null;
        }

        /// <summary>
        /// Assigning through the Hashtable indexer replaces an existing entry, so calling this
        /// again rewrites the same keys with the same texts instead of adding duplicates or
        /// throwing.
        /// </summary>
        public void initializeMaps()
        {
            mapErrorControl["Ignore"] = "User is not notified.";
            mapErrorControl["Normal"] = "User is notified.";
            mapErrorControl["Severe"] = "System is restarted with the last-known-good configuration.";
            mapErrorControl["Critical"] = "System attempts to restart with a good configuration.";
            mapErrorControl["Unknown"] = "Severity of the error is unknown.";

            mapStartMode["Boot"] = "Device driver started by the operating system loader (valid only for driver services).";
            mapStartMode["System"] = "Device driver started by the operating system initialization process. This value is valid only for driver services.";
            mapStartMode["Auto"] = "Service to be started automatically by the service control manager during system startup.";
            mapStartMode["Manual"] = "Service to be started by the Service Control Manager when a process calls the StartService method.";
            mapStartMode["Disabled"] = "Service that cannot be started.";

            mapComments["AcceptPause"]= "Service can be paused.";
            mapComments["AcceptStop"]= "Service can be stopped.";
            mapComments["Caption"]= "Short description  of the object—a one-line string.";
            mapComments["CheckPoint"]= "Value that the service increments periodically to report its progress during a long start, stop, pause, or continue operation. For example, the service  increments this value as it completes each step of its initialization when it is starting up. The user interface program that invokes the operation on the service uses this value to track the progress of the service during a lengthy operation. This value is not valid and should be zero when the service does not have a start, stop, pause, or continue operation pending.";
            mapComments["CreationClassName"]= "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, this  property allows all instances of this class and its subclasses to be uniquely identified.";
            mapComments["Description"]= "Description of the object.";
            mapComments["DesktopInteract"]= "Service can create or communicate with windows on the desktop.";
            mapComments["DisplayName"]= "Display name of the service. This string has a maximum length of 256 characters. The name is case-preserved in the Service Control Manager. However, DisplayName comparisons are always case-insensitive. Constraint: Accepts the same value as the Name property. Example: \"Atdisk\"";
            mapComments["ErrorControl"]= "Severity of the error if this service fails to start during startup. The value indicates the action taken by the startup program if failure occurs. All errors are logged by the computer system.";
            mapComments["ExitCode"]= "Windows error code that defines errors encountered in starting or stopping the service. This property is set to ERROR_SERVICE_SPECIFIC_ERROR (1066) when the error is unique to the service represented by this class, and information about the error is available in the ServiceSpecificExitCode property. The service sets this value to NO_ERROR when running, and again upon normal termination.";
            mapComments["InstallDate"]= "Date object is installed. This property does not require a value to indicate that the object is installed.";
            mapComments["Name"]= "Unique identifier of the service that provides an indication of the functionality that is managed. This functionality is described in the Description property of the object.";
            mapComments["PathName"]= "Fully qualified path to the service binary file that implements the service. Example: \"\\SystemRoot\\System32\\drivers\\afd.sys\"";
            mapComments["ProcessId"]= "Process identifier of the service. Example: 324";
            mapComments["ServiceSpecificExitCode"]= "Service-specific error code for errors that occur while the service is either starting or stopping. The exit codes are defined by the service represented by this class. This value is only set when the ExitCode property value is ERROR_SERVICE_SPECIFIC_ERROR (1066).";
            mapComments["ServiceType"]= "Type of service provided to calling processes. The values are: \"Kernel Driver\" \"File System Driver\" \"Adapter\" \"Recognizer Driver\" \"Own Process\" \"Share Process\" \"Interactive Process\"";
            mapComments["Started"]= "Service has been started.";
            mapComments["StartMode"]= "Start mode of the Windows base service.";
            mapComments["StartName"]= "Account name under which a service runs. Depending on the service type, the account name may be in the form of DomainName\\Username. The service process  is logged by using one of these two forms when it runs. If the account belongs to the built-in domain, then .\\Username can be specified. For kernel or system-level drivers, StartName contains the driver object name (that is, \\FileSystem\\Rdr or \\Driver\\Xns) which the I/O system uses to load the device driver. Additionally, if NULL is specified, the driver runs with a default object name created by the I/O system based on the service name. Example: \"DWDOM\\Admin\" Windows\u00A0XP: You can use UPN format ( Username@DomainName ) to specify the StartName";
            mapComments["State"]= "Current state of the base service. The values are: \"Stopped\" \"Start Pending\" \"Stop Pending\" \"Running\" \"Continue Pending\" \"Pause Pending\" \"Paused\" \"Unknown\"";
            mapComments["Status"]= "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
            mapComments["SystemCreationClassName"]= "Type name of the system that hosts this service.";
            mapComments["SystemName"]= "Name of the system that hosts this service.";
            mapComments["TagId"]= "Unique tag value for this service in the group. A value of 0 (zero) indicates that the service does not have a tag. A tag can be used to order service startup within a load order group by specifying a tag order vector in the registry located at: HKEY_LOCAL_MACHINE \\ System \\ CurrentControlSet \\ Control \\ GroupOrderList Tags are only evaluated for Kernel Driver and File System Driver start type services that have Boot or System start modes.";
        }

        /// <summary>
        /// initializeMaps runs before anything else so getComment and the decode tables work as
        /// soon as the object exists. win32ClassName gets the short name "Service", without the
        /// "Win32_" prefix that getAllProperties uses for the query.
        /// </summary>
        public Service()
        {
            initializeMaps(); 
            win32ClassName = "Service";
        }

        /// <summary>
        /// Each getter reads one property by its exact WMI name, using the reader that matches the
        /// property's WMI type (Boolean here, String, Uint32 or Datetime below). It hands the
        /// result to wmi2String, so every getter returns a string whatever the underlying type.
        /// </summary>
        public string AcceptPause()
        {
            return wmi2String(getAsBoolean("AcceptPause"));
        }

        public string AcceptStop()
        {
            return wmi2String(getAsBoolean("AcceptStop"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        /// <summary>
        /// CheckPoint, ExitCode, ProcessId, ServiceSpecificExitCode and TagId all go through the
        /// Uint32 reader, so a misspelled name or a different WMI type would surface only when that
        /// read runs.
        /// </summary>
        public string CheckPoint()
        {
            return wmi2String(getAsUint32("CheckPoint"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string DesktopInteract()
        {
            return wmi2String(getAsBoolean("DesktopInteract"));
        }

        public string DisplayName()
        {
            return wmi2String(getAsString("DisplayName"));
        }

        /// <summary>
        /// Unlike the plain getters, this one passes the raw string together with mapErrorControl
        /// to map2String. The table keys are the string forms themselves, such as "Severe", so the
        /// value and its sentence share the same key.
        /// </summary>
        public string ErrorControl()
        {
            return map2String(getAsString("ErrorControl"),getMap("ErrorControl"));
        }

        public string ExitCode()
        {
            return wmi2String(getAsUint32("ExitCode"));
        }

        /// <summary>
        /// The only getter in this class that uses the Datetime reader; the WMI value is converted
        /// before wmi2String sees it.
        /// </summary>
        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string PathName()
        {
            return wmi2String(getAsString("PathName"));
        }

        public string ProcessId()
        {
            return wmi2String(getAsUint32("ProcessId"));
        }

        public string ServiceSpecificExitCode()
        {
            return wmi2String(getAsUint32("ServiceSpecificExitCode"));
        }

        public string ServiceType()
        {
            return wmi2String(getAsString("ServiceType"));
        }

        public string Started()
        {
            return wmi2String(getAsBoolean("Started"));
        }

        /// <summary>
        /// Follows the same pattern as ErrorControl: the raw string, such as "Manual", is paired
        /// with mapStartMode through map2String.
        /// </summary>
        public string StartMode()
        {
            return map2String(getAsString("StartMode"),getMap("StartMode"));
        }

        public string StartName()
        {
            return wmi2String(getAsString("StartName"));
        }

        public string State()
        {
            return wmi2String(getAsString("State"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        public string SystemCreationClassName()
        {
            return wmi2String(getAsString("SystemCreationClassName"));
        }

        public string SystemName()
        {
            return wmi2String(getAsString("SystemName"));
        }

        public string TagId()
        {
            return wmi2String(getAsUint32("TagId"));
        }

        /// <summary>
        /// Clears the shared mapObjects table first so entries from an earlier call do not linger,
        /// then adds the 24 properties in a fixed order and returns that same table object. A
        /// caller that keeps the returned reference will see it cleared and refilled by the next
        /// ToList call.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();
            addToHashtable("AcceptPause",AcceptPause());
            addToHashtable("AcceptStop",AcceptStop());
            addToHashtable("Caption",Caption());
            addToHashtable("CheckPoint",CheckPoint());
            addToHashtable("CreationClassName",CreationClassName());
            addToHashtable("Description",Description());
            addToHashtable("DesktopInteract",DesktopInteract());
            addToHashtable("DisplayName",DisplayName());
            addToHashtable("ErrorControl",ErrorControl());
            addToHashtable("ExitCode",ExitCode());
            addToHashtable("InstallDate",InstallDate());
            addToHashtable("Name",Name());
            addToHashtable("PathName",PathName());
            addToHashtable("ProcessId",ProcessId());
            addToHashtable("ServiceSpecificExitCode",ServiceSpecificExitCode());
            addToHashtable("ServiceType",ServiceType());
            addToHashtable("Started",Started());
            addToHashtable("StartMode",StartMode());
            addToHashtable("StartName",StartName());
            addToHashtable("State",State());
            addToHashtable("Status",Status());
            addToHashtable("SystemCreationClassName",SystemCreationClassName());
            addToHashtable("SystemName",SystemName());
            addToHashtable("TagId",TagId());
            return mapObjects;
        }

        /// <summary>
        /// Reads count and then increments it, so if count is 0 the first object is filed as "L0"
        /// and the next as "L1". count is never reset here, so keys keep rising across calls.
        /// obj.NewObject is the WMI object carried by the ObjectReady event arguments.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string sLinha = String.Format("L{0}",count++) ;
            addMoToMapLine(sLinha, obj.NewObject);
        }

    }
}
