/*
 * Reads the WMI class Win32_SoftwareElement and presents its 18 properties as strings.
 * getAllProperties starts the query, MontaMapObjects files each delivered object under an
 * "L"-numbered key, and the getters read one property each through the typed readers of the base
 * class. Three numeric properties (InstallState, SoftwareElementState and TargetOperatingSystem)
 * are passed to map2String together with a code-to-name table chosen by getMap. ToList collects
 * all 18 values into the shared mapObjects table. getComment returns a fixed description for any
 * of the same 18 names. The constructor fills every table first, so lookups work right after
 * construction.
 */
using System;
using System.Management;
using System.Collections;
using Microsoft.Win32;

namespace WmiWin32Class
{
    public class SoftwareElement : WMIBase
    {
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_SoftwareElement", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The Hashtable indexer returns null for a name that initializeMaps never set, and
        /// ToString then throws NullReferenceException, so only the 18 names used by ToList are
        /// valid keys.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Code-to-name tables for the numeric properties; each is filled once by initializeMaps
        /// and returned by getMap under the property's name.
        /// </summary>
        Hashtable mapInstallState = new Hashtable();
        Hashtable mapPath = new Hashtable();
        Hashtable mapSoftwareElementState = new Hashtable();
        Hashtable mapTargetOperatingSystem = new Hashtable();
        /// <summary>
        /// Its 18 keys match exactly the names ToList adds, so each key of the ToList result has a
        /// description.
        /// </summary>
        Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Four names have a table: "InstallState", "Path", "SoftwareElementState" and
        /// "TargetOperatingSystem". Every other name, and null, returns null.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch(typeWmi)
            {
                case "InstallState":
                    return mapInstallState;
                case "Path":
                    return mapPath;
                case "SoftwareElementState":
                    return mapSoftwareElementState;
                case "TargetOperatingSystem":
                    return mapTargetOperatingSystem;
            }
            return null;
        }

        /// <summary>
        /// Writes through the Hashtable indexer, which replaces existing entries, so calling it
        /// again rewrites the same keys without duplicates or an exception.
        /// </summary>
        public void initializeMaps()
        {
            // The negative codes are stored under string keys ("-7" through "-1"), and 2, 3 and 4
            // under boxed int keys. A Hashtable lookup matches only a key of the same type and
            // value: the int 3 finds "Local", but the string "3" does not. The codes -5, -3, -2, 0
            // and 1 have no entry.
            mapInstallState["-7"] = "Not Used";
            mapInstallState["-6"] = "Bad Configuration";
            mapInstallState["-4"] = "Source Absent";
            mapInstallState["-1"] = "Error";
            mapInstallState[2] = "Absent";
            mapInstallState[3] = "Local";
            mapInstallState[4] = "Source";

            // Registry roots by number, 0 through 3. Per the Path description, a registry Path
            // such as 01:\SOFTWARE\Microsoft starts with root 1, HKEY_CURRENT_USER.
            mapPath[0] = "HKEY_CLASSES_ROOT";
            mapPath[1] = "HKEY_CURRENT_USER";
            mapPath[2] = "HKEY_LOCAL_MACHINE";
            mapPath[3] = "HKEY_USERS";

            // These are the life-cycle stages in order. Each state describes what is needed to
            // reach the next one, from Deployable (0) through Running (3).
            mapSoftwareElementState[0] = "Deployable";
            mapSoftwareElementState[1] = "Installable";
            mapSoftwareElementState[2] = "Executable";
            mapSoftwareElementState[3] = "Running";

            // Operating-system codes run without gaps from 0 to 57. Code 1, "Other", is the case
            // in which OtherTargetOS carries the actual system name.
            mapTargetOperatingSystem[0] = "Unknown";
            mapTargetOperatingSystem[1] = "Other";
            mapTargetOperatingSystem[2] = "MACOS";
            mapTargetOperatingSystem[3] = "ATTUNIX";
            mapTargetOperatingSystem[4] = "DGUX";
            mapTargetOperatingSystem[5] = "DECNT";
            mapTargetOperatingSystem[6] = "Digital Unix";
            mapTargetOperatingSystem[7] = "OpenVMS";
            mapTargetOperatingSystem[8] = "HPUX";
            mapTargetOperatingSystem[9] = "AIX";
            mapTargetOperatingSystem[10] = "MVS";
            mapTargetOperatingSystem[11] = "OS400";
            mapTargetOperatingSystem[12] = "OS/2";
            mapTargetOperatingSystem[13] = "JavaVM";
            mapTargetOperatingSystem[14] = "MSDOS";
            mapTargetOperatingSystem[15] = "WIN3x";
            mapTargetOperatingSystem[16] = "WIN95";
            mapTargetOperatingSystem[17] = "WIN98";
            mapTargetOperatingSystem[18] = "WINNT";
            mapTargetOperatingSystem[19] = "XP";
            mapTargetOperatingSystem[20] = "NCR3000";
            mapTargetOperatingSystem[21] = "NetWare";
            mapTargetOperatingSystem[22] = "OSF";
            mapTargetOperatingSystem[23] = "DC/OS";
            mapTargetOperatingSystem[24] = "Reliant UNIX";
            mapTargetOperatingSystem[25] = "SCO UnixWare";
            mapTargetOperatingSystem[26] = "SCO OpenServer";
            mapTargetOperatingSystem[27] = "Sequent";
            mapTargetOperatingSystem[28] = "IRIX";
            mapTargetOperatingSystem[29] = "Solaris";
            mapTargetOperatingSystem[30] = "SunOS";
            mapTargetOperatingSystem[31] = "U6000";
            mapTargetOperatingSystem[32] = "ASERIES";
            mapTargetOperatingSystem[33] = "TandemNSK";
            mapTargetOperatingSystem[34] = "TandemNT";
            mapTargetOperatingSystem[35] = "BS2000";
            mapTargetOperatingSystem[36] = "LINUX";
            mapTargetOperatingSystem[37] = "Lynx";
            mapTargetOperatingSystem[38] = "XENIX";
            mapTargetOperatingSystem[39] = "VM/ESA";
            mapTargetOperatingSystem[40] = "Interactive UNIX";
            mapTargetOperatingSystem[41] = "BSDUNIX";
            mapTargetOperatingSystem[42] = "FreeBSD";
            mapTargetOperatingSystem[43] = "NetBSD";
            mapTargetOperatingSystem[44] = "GNU Hurd";
            mapTargetOperatingSystem[45] = "OS9";
            mapTargetOperatingSystem[46] = "MACH Kernel";
            mapTargetOperatingSystem[47] = "Inferno";
            mapTargetOperatingSystem[48] = "QNX";
            mapTargetOperatingSystem[49] = "EPOC";
            mapTargetOperatingSystem[50] = "IxWorks";
            mapTargetOperatingSystem[51] = "VxWorks";
            mapTargetOperatingSystem[52] = "MiNT";
            mapTargetOperatingSystem[53] = "BeOS";
            mapTargetOperatingSystem[54] = "HP MPE";
            mapTargetOperatingSystem[55] = "NextStep";
            mapTargetOperatingSystem[56] = "PalmPilot";
            mapTargetOperatingSystem[57] = "Rhapsody";

            // The description texts; Path and TargetOperatingSystem end by pointing at the value
            // tables above rather than listing them.
            mapComments["Attributes"]= "Bitmap that contains the remote execution options for the software element.";
            mapComments["BuildNumber"]= "Number of the build.";
            mapComments["Caption"]= "Short textual description of the object.";
            mapComments["CodeSet"]= "Code set used by the software element.";
            mapComments["Description"]= "Description of the object.";
            mapComments["IdentificationCode"]= "Manufacturer's identifier for this software element. Often this is a stock keeping unit (SKU) or part number.";
            mapComments["InstallDate"]= "Object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["InstallState"]= "Current installed state for the software element.";
            mapComments["LanguageEdition"]= "Language edition of this software element. The language codes defined in ISO 639 should be used. Where the software element represents a multilingual or multiple international version of a product, the string \"multilingual\" should be used.";
            mapComments["Manufacturer"]= "Manufacturer of the software element.";
            mapComments["Name"]= "Name used to identify the software element.";
            mapComments["OtherTargetOS"]= "Records the manufacturer and operating system type for a software element when the TargetOperatingSystem property has a value of 1 (Other). When TargetOperatingSystem has a value of 1, OtherTargetOS must have a non-null value. For all other values of TargetOperatingSystem , OtherTargetOS is NULL";
            mapComments["Path"]= "Path to the installed software element. If the component is a registry key, the registry roots are represented numerically. For example, a registry path of HKEY_CURRENT_USER SOFTWARE Microsoft would be returned as 01:\\SOFTWARE\\Microsoft . The registry roots returned are defined as follows:";
            mapComments["SerialNumber"]= "Assigned serial number of the software element.";
            mapComments["SoftwareElementID"]= "Identifier for the software element and is designed to be used in conjunction with other keys to create a unique representation of this Win32_SoftwareElement instance.";
            mapComments["SoftwareElementState"]= "Various states of a software element's life cycle. A software element in the deployable state describes the details necessary to successful distribute it and the details (conditions and actions) required to create a software element in the installable state (that is, the next state). A software element in the installable state describes the details necessary to successfully install it and  details conditions and actions required to create a software element in the executable state (that is, the next state). A software element in the executable state describes the details necessary to successfully start it and  details conditions and actions required to create a software element in the running state (that is, the next state). A software element in the running state describes the details necessary to monitor and operate on a start element.";
            mapComments["Status"]= "Current status of the object. Various operational and non-operational statuses can be defined. Operational statuses include: OK, Degraded, and Pred Fail (an element, such as a SMART-enabled hard disk drive, can  function properly but predict a failure in the near future). Non-operational statuses include: Error, Starting, Stopping, and Service. Examples of Service could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is on-line, yet the managed element is neither OK nor in one of the other states. Values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
            mapComments["TargetOperatingSystem"]= "Provider's choice of operating system environment. The value of this property does not ensure binary executable. Two other pieces of information are needed. First, the version of the operating system must be specified using the operating system version check. The second piece of information is the architecture the operating system runs on. The combination of these constructs allows the provider to clearly identify the level of operating system required for a particular software element. The possible values for this property are as follows.";
        }

        /// <summary>
        /// initializeMaps must run before any getter that decodes through a table, so it comes
        /// first. win32ClassName then gets the short name "SoftwareElement".
        /// </summary>
        public SoftwareElement()
        {
            initializeMaps(); 
            win32ClassName = "SoftwareElement";
        }

        /// <summary>
        /// Attributes is a bitmap read with the Uint16 reader and passed whole to wmi2String; its
        /// bits are not split into named options.
        /// </summary>
        public string Attributes()
        {
            return wmi2String(getAsUint16("Attributes"));
        }

        public string BuildNumber()
        {
            return wmi2String(getAsString("BuildNumber"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string CodeSet()
        {
            return wmi2String(getAsString("CodeSet"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string IdentificationCode()
        {
            return wmi2String(getAsString("IdentificationCode"));
        }

        /// <summary>
        /// The only getter here that uses the Datetime reader.
        /// </summary>
        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        /// <summary>
        /// Uses the signed 16-bit reader because InstallState codes go negative, such as -6 for
        /// "Bad Configuration". The value and mapInstallState go to map2String together, so a value
        /// of 2 is paired with the table holding "Absent".
        /// </summary>
        public string InstallState()
        {
            return map2String(getAsSint16("InstallState"),getMap("InstallState"));
        }

        public string LanguageEdition()
        {
            return wmi2String(getAsString("LanguageEdition"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        /// <summary>
        /// Meaningful only when TargetOperatingSystem is 1 ("Other"), but this getter reads it
        /// whatever that value is.
        /// </summary>
        public string OtherTargetOS()
        {
            return wmi2String(getAsString("OtherTargetOS"));
        }

        /// <summary>
        /// Path is shown as it is: an ordinary file path, or a registry path whose root is one of
        /// the numbers in the registry-root table.
        /// </summary>
        public string Path()
        {
            return wmi2String(getAsString("Path"));
        }

        public string SerialNumber()
        {
            return wmi2String(getAsString("SerialNumber"));
        }

        public string SoftwareElementID()
        {
            return wmi2String(getAsString("SoftwareElementID"));
        }

        /// <summary>
        /// Read as unsigned 16-bit and paired with the four life-cycle names; for example, 2
        /// corresponds to "Executable".
        /// </summary>
        public string SoftwareElementState()
        {
            return map2String(getAsUint16("SoftwareElementState"),getMap("SoftwareElementState"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        /// <summary>
        /// Read as unsigned 16-bit and paired with the 0–57 table. For example, 36 corresponds to
        /// "LINUX" and 1 to "Other", which sends a reader to OtherTargetOS.
        /// </summary>
        public string TargetOperatingSystem()
        {
            return map2String(getAsUint16("TargetOperatingSystem"),getMap("TargetOperatingSystem"));
        }

        /// <summary>
        /// Clears the shared mapObjects table, adds the 18 properties in a fixed order and returns
        /// that same table object. The decoded getters (InstallState, SoftwareElementState and
        /// TargetOperatingSystem) run here too, so the tables must already be filled, which the
        /// constructor ensures.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();
            addToHashtable("Attributes",Attributes());
            addToHashtable("BuildNumber",BuildNumber());
            addToHashtable("Caption",Caption());
            addToHashtable("CodeSet",CodeSet());
            addToHashtable("Description",Description());
            addToHashtable("IdentificationCode",IdentificationCode());
            addToHashtable("InstallDate",InstallDate());
            addToHashtable("InstallState",InstallState());
            addToHashtable("LanguageEdition",LanguageEdition());
            addToHashtable("Manufacturer",Manufacturer());
            addToHashtable("Name",Name());
            addToHashtable("OtherTargetOS",OtherTargetOS());
            addToHashtable("Path",Path());
            addToHashtable("SerialNumber",SerialNumber());
            addToHashtable("SoftwareElementID",SoftwareElementID());
            addToHashtable("SoftwareElementState",SoftwareElementState());
            addToHashtable("Status",Status());
            addToHashtable("TargetOperatingSystem",TargetOperatingSystem());
            return mapObjects;
        }

        /// <summary>
        /// Files each delivered object as "L" plus the current count and then increments count. If
        /// count is 0, the first object becomes "L0" and count becomes 1. count is never reset
        /// here.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string sLinha = String.Format("L{0}",count++) ;
            addMoToMapLine(sLinha, obj.NewObject);
        }

    }
}
