/*
 * Reads the WMI class Win32_NetworkClient from a computer and turns its five properties into
 * strings. getAllProperties queries the class on the resolved host addresses through the inherited
 * getInfo. MontaMapObjects stores each object an ObjectReady event delivers. The accessors read
 * and format one property each, ToList gathers them, and getComment reads mapComments, which the
 * constructor fills.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class NetworkClient : WMIBase
    {

        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_NetworkClient", getHostAddresses(sComputer));
        }

        /// <summary>
        /// An unknown name gets null from the Hashtable, and calling ToString on it throws
        /// NullReferenceException. Every name that ToList writes has an entry.
        /// </summary>
        public override string getComment(string key)
        {
            return this.mapComments[key].ToString();
        }

        private Hashtable getMap(string typeWmi)
        {
            // This class has no value-to-text tables, so any name yields null.
            return null;
        }

        public void initializeMaps()
        {
            this.mapComments["Caption"] = "Short description of the object.";
            this.mapComments["Description"] = "Description of the object.";
            this.mapComments["InstallDate"] = "Object was installed. This property does not need a value to indicate that the object is installed.";
            this.mapComments["Manufacturer"] = "Name of the manufacturer of the network client running on the computer  system running Windows. Example: \"Microsoft Corporation\"";
            this.mapComments["Name"] = "Network name of the network client running on the computer  system running Windows. Example: \"Microsoft Windows Network\"";
        }

        private Hashtable mapComments = new Hashtable();

        public NetworkClient()
        {
            this.initializeMaps();
            // The stored name drops the Win32_ prefix that getAllProperties queries.
            this.win32ClassName = "NetworkClient";
        }

        public string Caption()
        {
            return this.wmi2String(this.getAsString("Caption"));
        }

        public string Description()
        {
            return this.wmi2String(this.getAsString("Description"));
        }

        public string InstallDate()
        {
            return this.wmi2String(this.getAsDatetime("InstallDate"));
        }

        public string Manufacturer()
        {
            return this.wmi2String(this.getAsString("Manufacturer"));
        }

        public string Name()
        {
            return this.wmi2String(this.getAsString("Name"));
        }

        public override Hashtable ToList()
        {
            // Clearing first keeps entries from an earlier call out of the result.
            this.mapObjects.Clear();
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("InstallDate", this.InstallDate());
            this.addToHashtable("Manufacturer", this.Manufacturer());
            this.addToHashtable("Name", this.Name());
            return this.mapObjects;
        }

        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // With count at 0 this key is "L0" and count becomes 1.
            string key = $"L{this.count++}";
            this.addMoToMapLine(key, obj.NewObject);
        }
    }
}
