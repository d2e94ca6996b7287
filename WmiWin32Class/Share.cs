/*
 * Reads the WMI class Win32_Share the same way the other property classes do. getAllProperties
 * starts the query, MontaMapObjects files each delivered object under an "L"-numbered key, and
 * nine getters each turn one property into a string. ToList collects those nine into mapObjects,
 * and getComment looks up a fixed description for each of the same nine names. No property here is
 * decoded through a value table.
 */
using System;
using System.Management;
using System.Collections;
using Microsoft.Win32;

namespace WmiWin32Class
{
    public class Share : WMIBase
    {
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_Share", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Returns the description for a property name. A name not set in initializeMaps gives null
        /// from the Hashtable, and ToString then throws NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Its nine keys match, one for one, the names ToList adds.
        /// </summary>
        Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The switch holds only an empty default, so this returns null for every input.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                default:
                    break;
            }
            return null;
        }

        public void initializeMaps()
        {

            mapComments["AccessMask"]= "This property is obsolete and is no longer used. Use the Win32_Share.GetAccessMask method instead. The value of the AccessMask property is  set to null by WMI. For more information about setting access when a share is created, see the Create method.";
            mapComments["AllowMaximum"]= "Number of concurrent users for this resource has been limited. If true , the value in the MaximumAllowed property is ignored.";
            mapComments["Caption"]= "Short description of the object.";
            mapComments["Description"]= "Description of the object.";
            mapComments["InstallDate"]= "Object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["MaximumAllowed"]= "Limit on the maximum number of users allowed to use this resource concurrently. The value is only valid if the AllowMaximum property is set to FALSE";
            mapComments["Name"]= "Alias given to a path set up as a share on a computer  system running Windows. Example: \"public\"";
            mapComments["Path"]= "Local path of the Windows share. Example: \"C:\\Program Files\"";
            mapComments["Status"]= "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"Nonrecover\" \"NoContact\" \"LostComm\"";
        }

        /// <summary>
        /// Fills the description table before setting win32ClassName to the short name "Share".
        /// </summary>
        public Share()
        {
            initializeMaps();
            win32ClassName = "Share";
        }

        /// <summary>
        /// AccessMask and MaximumAllowed use the Uint32 reader, AllowMaximum the Boolean one, and
        /// InstallDate the Datetime one. The rest are strings.
        /// </summary>
        public string AccessMask()
        {
            return wmi2String(getAsUint32("AccessMask"));
        }

        /// <summary>
        /// AllowMaximum and MaximumAllowed are reported separately; nothing here combines them,
        /// although per the descriptions MaximumAllowed counts only when AllowMaximum is false.
        /// </summary>
        public string AllowMaximum()
        {
            return wmi2String(getAsBoolean("AllowMaximum"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string MaximumAllowed()
        {
            return wmi2String(getAsUint32("MaximumAllowed"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string Path()
        {
            return wmi2String(getAsString("Path"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        /// <summary>
        /// Clears and refills the shared mapObjects table in a fixed order and returns that same
        /// object, so an earlier returned reference changes with each call.
        /// </summary>
        public override Hashtable ToList()
        {
            mapObjects.Clear();
            addToHashtable("AccessMask",AccessMask());
            addToHashtable("AllowMaximum",AllowMaximum());
            addToHashtable("Caption",Caption());
            addToHashtable("Description",Description());
            addToHashtable("InstallDate",InstallDate());
            addToHashtable("MaximumAllowed",MaximumAllowed());
            addToHashtable("Name",Name());
            addToHashtable("Path",Path());
            addToHashtable("Status",Status());
            return mapObjects;
        }

        /// <summary>
        /// Files each delivered object as "L" plus the current count, then increments count. For
        /// example, count 5 gives "L5" and leaves count at 6.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string sLinha = String.Format("L{0}",count++) ;
            addMoToMapLine(sLinha, obj.NewObject);
        }

    }
}
