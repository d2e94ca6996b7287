/*
 * Reads the properties of Win32_StartupCommand instances, each one a string, and renders them
 * through wmi2String with no value tables. getAllProperties starts the query, MontaMapObjects
 * stores each object that arrives, and ToList gathers the seven property texts by name.
 * mapComments provides help text for getComment.
 */
using System;
using System.Collections;
using System.Linq;

namespace WmiWin32Class
{
    public class StartupCommand : WMIBase
    {
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// Help texts are loaded before use, and win32ClassName holds the name without its Win32_
        /// prefix.
        /// </summary>
        public StartupCommand()
        {
            initializeMaps();

            win32ClassName = "StartupCommand";
        } // constructor

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string Command()
        {
            return wmi2String(getAsString("Command"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string Location()
        {
            return wmi2String(getAsString("Location"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string SettingID()
        {
            return wmi2String(getAsString("SettingID"));
        }

        public string User()
        {
            return wmi2String(getAsString("User"));
        }

        private Hashtable getMap(string typeWmi)
        {
            return null;
        }

        public void initializeMaps()
        {
            mapComments["Caption"] = "Short description of the CIM_Setting object.";
            mapComments["Command"] = "Command run by the startup command. WMI obtains this data from" +
                " the registry key HKEY_LOCAL_MACHINE \\ SOFTWARE \\ Microsoft \\ Windows" +
                " \\ CurrentVersion \\ Run Example: \"c:\\winnt\\notepad.exe myfile.txt\"";
            mapComments["Description"] = "Description of the CIM_Setting object.";
            mapComments["Location"] = "Path where the startup command resides on the disk file system.";
            mapComments["Name"] = "File name of the startup command. Example: \"FindFast\"";
            mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known.";
            mapComments["User"] = "User name for whom this startup command will run. Example: \"mydomai" +
                "n\\myname\"";
        }

        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_StartupCommand", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The key must be one that initializeMaps filled. For a missing key the Hashtable yields
        /// null and ToString throws NullReferenceException.
        /// </summary>
        public override string getComment(String key)
        {
            return mapComments[key].ToString();
        }

        public override Hashtable ToList()
        {
            // Clearing first keeps earlier results out. The returned table is the shared field
            // itself.
            mapObjects.Clear();

            addToHashtable("Caption", Caption());
            addToHashtable("Command", Command());
            addToHashtable("Description", Description());
            addToHashtable("Location", Location());
            addToHashtable("Name", Name());
            addToHashtable("SettingID", SettingID());
            addToHashtable("User", User());
            return mapObjects;
        }// ToList()

        public override void MontaMapObjects(Object sender, System.Management.ObjectReadyEventArgs obj)
        {
            // With count at 2 the key becomes "L2" and count moves to 3, so each arriving object
            // lands on a new line.
            string linhaTela = string.Format("L{0}", count++);
            addMoToMapLine(linhaTela, obj.NewObject);
        }
    } // StartupCommand : WMIBase
} // WmiWin32Class
