/*
 * Reads Win32_LogonSession instances through WMI and presents each property as text, building on
 * the query and formatting helpers of WMIBase. The constructor fills a table of numeric LogonType
 * descriptions and a table of per-property help text before anything else runs. getAllProperties
 * starts the query for one computer, and MontaMapObjects files each object it is handed under a
 * sequential key. The accessor methods read one named property each and format it. ToList gathers
 * all accessor results into the base class's mapObjects table, while getComment and getMap serve
 * the two tables by name.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class LogonSession : WMIBase
    {
        
        /// <summary>
        /// Maps LogonType codes, stored as boxed int keys 0 and 2 through 13, to display text; this
        /// table reaches map2String only through getMap.
        /// </summary>
        private Hashtable mapLogonType = new Hashtable();
        /// <summary>
        /// Help text keyed by the same WMI property names used by the accessors and ToList; read
        /// only by getComment.
        /// </summary>
        private Hashtable mapComments = new Hashtable();
        
        public LogonSession()
        {
            // Both tables must be filled here, because getComment and LogonType read them and an
            // empty Hashtable lookup yields null.
            initializeMaps();
            win32ClassName = "LogonSession";
        }

        public override void getAllProperties(string sComputer)
        { 
            // Passes the WMI class name together with the addresses getHostAddresses resolves for
            // sComputer.
            getInfo("Win32_LogonSession", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // key must be one of the names added in initializeMaps: Hashtable's indexer returns
            // null for any other key, and calling ToString on null throws NullReferenceException.
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Returns the code-to-text table for a property name; only "LogonType" has one here, and
        /// every other name yields null.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "LogonType":
                    return mapLogonType;
            }

            return null;
        }

        /// <summary>
        /// Entries are set by indexer assignment, which overwrites rather than throws, so calling
        /// this again after the constructor just rewrites the same entries.
        /// </summary>
        public void initializeMaps() { 
            mapLogonType[0] = "Used only by the System account.Interactive";
            mapLogonType[2] = "Intended for users who are interactively using the machine, such as a user being logged on by a terminal server, remote shell, or similar process.Network";
            mapLogonType[3] = "Intended for high-performance servers to authenticate clear text passwords. LogonUser does not cache credentials for this logon type.Batch";
            mapLogonType[4] = "Intended for batch servers, where processes can be executed on behalf of a user without their direct intervention; or for higher performance servers that process many clear-text authentication attempts at a time, such as mail or web servers. LogonUser does not cache credentials for this logon type.Service";
            mapLogonType[5] = "Indicates a service-type logon. The account provided must have the service privilege enabled.Proxy";
            mapLogonType[6] = "Indicates a proxy-type logon.Unlock";
            mapLogonType[7] = "This logon type is intended for GINA DLLs logging on users who are interactively using the machine. This logon type allows a unique audit record to be generated that shows when the workstation was unlocked.NetworkCleartext";
            mapLogonType[8] = "Windows Server\u00A02003 and Windows\u00A0XP:Preserves the name and password in the authentication packages, allowing the server to make connections to other network servers while impersonating the client. This allows a server to accept clear text credentials from a client, call LogonUser, verify that the user can access the system across the network, and still communicate with other servers. NewCredentials";
            mapLogonType[9] = "Windows Server\u00A02003 and Windows\u00A0XP:Allows the caller to clone its current token and specify new credentials for outbound connections. The new logon session has the same local identify, but uses different credentials for other network connections. RemoteInteractive";
            mapLogonType[10] = "Terminal Services session that is both remote and interactive.CachedInteractive";
            mapLogonType[11] = "Attempt cached credentials without accessing the network.CachedRemoteInteractive";
            mapLogonType[12] = "Same as RemoteInteractive. This is used for internal auditing.CachedUnlock";
            mapLogonType[13] = "Workstation logon.";

            mapComments["AuthenticationPackage"] = "Name of the subsystem used to authenticate the logon session. This property is inherited from Win32_LogonSession";
            mapComments["Caption"] = "String that represents the short description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["Description"] = "Textual description of the object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["InstallDate"] = "Represents the date and time the object was installed. This property does not require a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["LogonId"] = "ID assigned to the logon session.";
            mapComments["LogonType"] = "Numeric value that indicates the type of logon session.";
            mapComments["Name"] = "Defines the label by which the object is known. This property is inherited from CIM_ManagedSystemElement";
            mapComments["StartTime"] = "The time at which the session started. This property is inherited from Win32_Session";
        }

        /// <summary>
        /// Each accessor reads one property by its WMI name with the getter matching its type, then
        /// turns it into a string; the name must match the keys used in mapComments and ToList.
        /// </summary>
        public String AuthenticationPackage()
        {
            return wmi2String(getAsString("AuthenticationPackage"));
        }


        public String Caption()
        {
            return wmi2String(getAsString("Caption"));
        }


        public String Description()
        {
            return wmi2String(getAsString("Description"));
        }


        /// <summary>
        /// InstallDate and StartTime go through the datetime getter instead of the string one
        /// before formatting.
        /// </summary>
        public String InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }


        public String LogonId()
        {
            return wmi2String(getAsString("LogonId"));
        }


        /// <summary>
        /// The only translated property here: the 32-bit code is looked up in the LogonType table,
        /// so a stored 10 selects the text at key 10 rather than printing the number.
        /// </summary>
        public String LogonType()
        {
            return map2String(getAsUint32("LogonType"), getMap("LogonType"));
        }


        public String Name()
        {
            return wmi2String(getAsString("Name"));
        }


        public String StartTime()
        {
            return wmi2String(getAsDatetime("StartTime"));
        }


        public override Hashtable ToList()
        {
            // mapObjects is the base class's field and is returned by reference, so clearing it
            // here also empties any table an earlier ToList call handed out.
            mapObjects.Clear();
            addToHashtable("AuthenticationPackage", AuthenticationPackage());
            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("LogonId", LogonId());
            addToHashtable("LogonType", LogonType());
            addToHashtable("Name", Name());
            addToHashtable("StartTime", StartTime());
            return mapObjects;
        }


        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // Keys run L0, L1, L2 in arrival order: with count at 0 the first object is stored as
            // "L0" and count becomes 1; nothing in this class resets count, so keys keep climbing
            // on the same instance.
            string newKey = String.Format("L{0}", count++);
            addMoToMapLine(newKey, obj.NewObject);
        }
    }

}
