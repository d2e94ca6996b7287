/*
 * Reads the properties of Win32_SoftwareFeature instances through the WMIBase helpers and turns
 * each one into display text. getAllProperties starts the query for a named computer through
 * getInfo, and MontaMapObjects receives each returned object and files it under a running line
 * key. ToList then gathers the text from every property accessor into the shared mapObjects table,
 * keyed by property name. Coded properties go through map2String with a value table chosen by
 * getMap. mapComments supplies help text for each property name to getComment, and the constructor
 * fills all of these tables before any accessor can run.
 */
using System;
using System.Collections;
using System.Linq;


/*
Win32_SoftwareFeature fields contain data about a specific bundled software feature (component) of the installed 
software.
*/

namespace WmiWin32Class
{
    public class SoftwareFeature : WMIBase
    {
        /// <summary>
        /// Text for the Attributes codes 0, 1 and 2. Attributes() reaches it through
        /// getMap("Attributes").
        /// </summary>
        private Hashtable mapAttributes = new Hashtable();
        /// <summary>
        /// Text for the InstallState codes. InstallState() reaches it through
        /// getMap("InstallState").
        /// </summary>
        private Hashtable mapInstallState = new Hashtable();
        /// <summary>
        /// Help text keyed by the same property names ToList uses, read back by getComment.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        /// <summary>
        /// The tables are filled here so the accessors and getComment find their entries.
        /// win32ClassName holds the short name, while getAllProperties passes the full Win32_ class
        /// name to its query.
        /// </summary>
        public SoftwareFeature()
        {
            initializeMaps();
            win32ClassName = "SoftwareFeature";
        }

        public string Accesses()
        {
            // Accesses is a usage count, so it is formatted through wmi2String with no value
            // table.
            return wmi2String(getAsUint16("Accesses"));
        }

        public string Attributes()
        {
            // Read as an unsigned 16-bit code and passed with mapAttributes to map2String, which
            // turns the code into its text.
            return map2String(getAsUint16("Attributes"), getMap("Attributes"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string IdentifyingNumber()
        {
            return wmi2String(getAsString("IdentifyingNumber"));
        }

        public string InstallDate()
        {
            // Dates are read with getAsDatetime rather than as strings. LastUse below follows the
            // same path.
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string InstallState()
        {
            // Read as a signed 16-bit value, because the InstallState table lists negative codes
            // as well as 1 to 4.
            return map2String(getAsSint16("InstallState"), getMap("InstallState"));
        }

        public string LastUse()
        {
            return wmi2String(getAsDatetime("LastUse"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string ProductName()
        {
            return wmi2String(getAsString("ProductName"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        public string Vendor()
        {
            return wmi2String(getAsString("Vendor"));
        }

        /// <summary>
        /// Picks the value table for a coded property. Any name without a case returns null, and in
        /// this class only Attributes() and InstallState() call it.
        /// </summary>
        private Hashtable getMap(string typeWmi)
        {
            switch (typeWmi)
            {
                case "Attributes":
                    return mapAttributes;
                case "InstallState":
                    return mapInstallState;
            }
            return null;
        }

        /// <summary>
        /// Safe to call again, because assigning through the Hashtable indexer replaces an entry
        /// with an equal key, so a second call leaves the same contents rather than adding
        /// duplicates.
        /// </summary>
        public void initializeMaps()
        {
            mapAttributes[0] = "ifrsFavorLocal - Install components locally, if possible.";
            mapAttributes[1] = "ifrsFavorSource - Install components to run from the source CD/server, if possible.";
            mapAttributes[2] = "ifrsFollowParent - Follow the remote execution option of the parent feature.";

            mapInstallState["-6"] = "Bad Configuration";
            mapInstallState["-2"] = "Invalid Argument";
            mapInstallState["-1"] = "Unknown Package";
            mapInstallState[1] = "Advertised";
            mapInstallState[2] = "Absent";
            mapInstallState[3] = "Local";
            mapInstallState[4] = "Source";

            // Each key here must match a name passed to addToHashtable in ToList, so that every
            // listed property has help text.
            mapComments["Accesses"] = "Number of times the software feature has been used.";
            mapComments["Attributes"] = "Remote execution option.";
            mapComments["Caption"] = "Short textual description  of the object—a one-line string.";
            mapComments["Description"] = "Textual description of the object.";
            mapComments["IdentifyingNumber"] = "Product identification, such as a serial number on software or a die number on a hardware chip.";
            mapComments["InstallDate"] = "Object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["InstallState"] = "Installed state of the software feature.";
            mapComments["LastUse"] = "Software feature was last used.";
            mapComments["Name"] = "Label by which the object is known to the world outside the data processing system. This label is a human-readable name that uniquely identifies the element in the context of the element's namespace.";
            mapComments["ProductName"] = "Commonly used product name.";
            mapComments["Status"] = "Current status of the object. Various operational and non-operational " +
                "statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred" +
                " Fail\". An element, such as a SMART-enabled hard disk drive, can  function properly " +
                "but predict a failure in the near future. Nonoperational statuses include: \"Error\"" +
                ", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", can apply during " +
                "mirror-resilvering of a disk, reload of a user permissions list, or other administr" +
                "ative work. Not all such work is online, yet the managed element is neither \"OK\" nor" +
                " in one of the other states. Values are the following: \"OK\" \"Error\" \"Degraded\" \"Unknown" +
                "\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" " +
                "\"Lost Comm\"";
            mapComments["Vendor"] = "Name of the product supplier. Corresponds to the Vendor property in the product object " +
                "in the Distributed Management Task Force (DMTF) Solution Exchange Standard.";
        }

        public override void getAllProperties(string sComputer)
        {
            // Passes the full WMI class name and the addresses that getHostAddresses resolves for
            // sComputer to getInfo.
            getInfo("Win32_SoftwareFeature", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // The key must be one of the names filled in initializeMaps. A Hashtable returns null
            // for a missing key, so ToString would then throw NullReferenceException.
            return mapComments[key].ToString();
        }

        public override Hashtable ToList()
        {
            // Clears the shared table first so entries from an earlier call don't linger. The
            // value returned is this same field, not a copy.
            mapObjects.Clear();

            // Each entry is keyed by its property name, which lets a caller pair it with
            // getComment(name).
            addToHashtable("Accesses", Accesses());
            addToHashtable("Attributes", Attributes());
            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("IdentifyingNumber", IdentifyingNumber());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("InstallState", InstallState());
            addToHashtable("LastUse", LastUse());
            addToHashtable("Name", Name());
            addToHashtable("ProductName", ProductName());
            addToHashtable("Status", Status());
            addToHashtable("Vendor", Vendor());
            return mapObjects;
        }// ToList()

        /// <summary>
        /// Its signature matches a ManagementOperationObserver ObjectReady handler, taking the
        /// arrived object from obj.NewObject.
        /// </summary>
        public override void MontaMapObjects(Object sender, System.Management.ObjectReadyEventArgs obj)
        {
            // count is post-incremented, so with count at 0 the key is "L0" and count becomes 1.
            // Each arriving object therefore gets the next line key.
            string linhaTela = string.Format("L{0}", count++);
            addMoToMapLine(linhaTela, obj.NewObject);
        }
    }  // SoftwareFeature : WMIBase
} // WmiWin32Class
