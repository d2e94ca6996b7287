/*
 * Wraps Win32_PageFileUsage in the same way PageFile wraps Win32_PageFile. getAllProperties passes
 * that class name and the getHostAddresses result for the computer to getInfo. Each accessor
 * formats one property of the current object with wmi2String, ToList collects them into
 * mapObjects, and MontaMapObjects files each object from an ObjectReady event under a numbered
 * key.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class PageFileUsage : WMIBase
    {
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_PageFileUsage", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Property name to description. It is filled once by the constructor through
        /// initializeMaps and read only by getComment.
        /// </summary>
        private System.Collections.Hashtable mapComments = new System.Collections.Hashtable();
        /// <summary>
        /// Throws NullReferenceException for any key outside the eight names set in initializeMaps,
        /// because the Hashtable indexer yields null for them.
        /// </summary>
        public override string getComment(string key)
        {
            return (mapComments[key]).ToString();
        }

        private System.Collections.Hashtable getMap(string typeWmi)
        {
            Hashtable retorno = null;
            switch (typeWmi)
            {
            }
            return retorno;
        }

        /// <summary>
        /// The indexer overwrites on a repeat call instead of throwing. The keys are exactly the
        /// names ToList emits, so every ToList key has a description.
        /// </summary>
        public void initializeMaps()
        {
            mapComments["AllocatedBaseSize"] = "Actual amount of disk space allocated for use with this page file. This value corresponds to the range established in Win32_PageFileSetting under the InitialSize and MaximumSize properties, set at system startup. Example: 178";
            mapComments["Caption"] = "Short description  of the object—a one-line string.";
            mapComments["CurrentUsage"] = "Amount of disk space currently used by the page file.";
            mapComments["Description"] = "Description of the object.";
            mapComments["InstallDate"] = "Object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["Name"] = "Name of the page file. Example: \"C:\\PAGEFILE.SYS\"";
            mapComments["PeakUsage"] = "Highest use page file.";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
        }

        /// <summary>
        /// Loads the descriptions before anything else. win32ClassName drops the Win32_ prefix that
        /// getAllProperties uses.
        /// </summary>
        public PageFileUsage()
        {
            initializeMaps();
            win32ClassName = "PageFileUsage";
        }

        /// <summary>
        /// AllocatedBaseSize, CurrentUsage and PeakUsage all go through getAsUint32. They return
        /// only the formatted number, without the getCapacidade suffix that PageFile.FileSize adds.
        /// </summary>
        public string AllocatedBaseSize()
        {
            return wmi2String(getAsUint32("AllocatedBaseSize"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string CurrentUsage()
        {
            return wmi2String(getAsUint32("CurrentUsage"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string PeakUsage()
        {
            return wmi2String(getAsUint32("PeakUsage"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        /// <summary>
        /// Empties the shared mapObjects before filling it, so only this class's eight keys are
        /// present. It returns that same table, so a held reference changes on the next call.
        /// </summary>
        public override Hashtable ToList()
        {
            this.mapObjects.Clear();

            this.addToHashtable("AllocatedBaseSize", this.AllocatedBaseSize());
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("CurrentUsage", this.CurrentUsage());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("InstallDate", this.InstallDate());
            this.addToHashtable("Name", this.Name());
            this.addToHashtable("PeakUsage", this.PeakUsage());
            this.addToHashtable("Status", this.Status());

            return this.mapObjects;
        }

        /// <summary>
        /// With count at 0, the first delivered object is filed as "L0" and count moves to 1, so
        /// each later object gets the next number.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string key = String.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject);
        }
    }
}
