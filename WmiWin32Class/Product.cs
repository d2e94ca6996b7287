/*
 * Reads the Win32_Product WMI class for a computer and exposes each product property as text. It
 * follows the same flow as Processor. getAllProperties starts the query through the inherited
 * getInfo, and MontaMapObjects stores each received object under a line key L0, L1 and so on. The
 * accessors read single properties through typed getters, and ToList collects the strings into the
 * shared mapObjects table. Only AssignmentType and InstallState go through code tables.
 * InstallDate2 is read as a date, and every other property is read as a string and passed to
 * wmi2String.
 */
using System.Collections;
using System;
using System.Linq;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Overrides the same four WMIBase members as Processor; each instance builds its own tables in
    /// the constructor.
    /// </summary>
    public class Product : WMIBase
    {

        /// <summary>
        /// AssignmentType codes, boxed as UInt16 to match the getAsUint16 read in AssignmentType().
        /// </summary>
        Hashtable mapAssignmentType = new Hashtable();
        /// <summary>
        /// InstallState codes, filled in initializeMaps with a mix of string and Int16 keys.
        /// </summary>
        Hashtable mapInstallState = new Hashtable();

        /// <summary>
        /// Maps a property name to its description, with one entry for each of the 26 names that
        /// ToList writes. Keys are case-sensitive strings.
        /// </summary>
        Hashtable mapComments = new Hashtable();

        public Product()
            : base()
        {
            // Fills the tables before anything can read them, as in Processor.
            initializeMaps();
            // Short class name, without the Win32_ prefix that getAllProperties sends to getInfo.
            win32ClassName = "Product";
        }

        public override void getAllProperties(string sComputer)

        {
            // Passes the full WMI class name and the addresses that getHostAddresses resolves for
            // sComputer to the inherited getInfo.
            getInfo("Win32_Product", getHostAddresses(sComputer));
        }

        public override String getComment(String key)
        {
            // A name with no entry reads as null, and ToString then throws NullReferenceException.
            // Every key that ToList writes has an entry.
            return mapComments[key].ToString();
        }

        Hashtable getMap(String typeWmi)
        {
            // Exact, case-sensitive matching; only two names have tables.
            switch (typeWmi)
            {
                case "AssignmentType":
                    return mapAssignmentType;
                case "InstallState":
                    return mapInstallState;

            }
            // Any other name returns null. The accessors pass only "AssignmentType" and
            // "InstallState".
            return null;
        }

        public void initializeMaps()
        {

            // Only 0 and 1 are defined, so any other AssignmentType code has no entry.
            mapAssignmentType[(UInt16)0] = "The product is assigned by user.";
            mapAssignmentType[(UInt16)1] = "The product is assigned by computer.";

            // Algumas versões tem como retorno String e outras Sint16
            mapInstallState["-6"] = "Bad Configuration";
            // These negative codes are stored as string keys; map2String finds them for an Int16
            // value of -2 too.
            mapInstallState["-2"] = "Invalid Argument";
            mapInstallState["-1"] = "Unknown Package";
            // These keys are Int16 to match getAsSint16 in InstallState().
            mapInstallState[(Int16)1] = "Advertised";
            mapInstallState[(Int16)2] = "Absent";
            mapInstallState[(Int16)5] = "Installed";

            // Description text for each property that ToList writes, returned as stored by
            // getComment.
            mapComments["AssignmentType"] = "Assignment type of the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available. Possible values are";
            mapComments["Caption"] = "Short textual description  for the product—a one-line string.";
            mapComments["Description"] = "Description of the product.";
            mapComments["HelpLink"] = "The support link for the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["HelpTelephone"] = "The support telephone for the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["IdentifyingNumber"] = "Product identification such as a serial number on software, or a die number on a hardware chip.";
            mapComments["InstallDate"] = "Starting with Windows\u00A0XP this property is no longer supported for Win32_Product . Instead, use the InstallDate2 property, which is in the WMI CIM_DATETIME format.";
            mapComments["InstallDate2"] = "Date that this product was installed on the system. This property does not require a value to indicate that the object is installed. For more information about WMI dates and times, see Date and Time Format";
            mapComments["InstallLocation"] = "Location of the installed product.";
            mapComments["InstallSource"] = "The installation source directory of the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["InstallState"] = "Installed state of the product.";
            mapComments["Language"] = "The language of the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["LocalPackage"] = "The location of the locally cached package for this product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["Name"] = "Commonly used product name.";
            mapComments["PackageCache"] = "Location of the locally cached package for this product.";
            mapComments["PackageCode"] = "The identifier for the package from which this product was installed. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["PackageName"] = "The original package name for the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["ProductID"] = "The product ID. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["RegCompany"] = "The company registered to use the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["RegOwner"] = "The owner registered to use the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["SKUNumber"] = "Product SKU (stock-keeping unit) information.";
            mapComments["Transforms"] = "The transforms of the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["URLInfoAbout"] = "The URL information for the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["URLUpdateInfo"] = "The URL update information the product. Windows Server\u00A02003 and Windows\u00A0XP: This property is not available.";
            mapComments["Vendor"] = "Name of the product supplier. Corresponds to the Vendor property in the product object in the Desktop Management Task Force (DMTF) Solution Exchange Standard.";
            mapComments["Version"] = "Product version information. Corresponds to the Version property in the product object in the DMTF Solution Exchange Standard.";
        }

        public string AssignmentType()
        {
            // Trace: a stored AssignmentType of 1 is read as UInt16 1 and finds the (UInt16)1
            // entry, so the method returns "The product is assigned by computer."
            return map2String(getAsUint16("AssignmentType"), getMap("AssignmentType"));
        }

        public string Caption()
        {
            // Plain string property: no table lookup, and the value goes straight to wmi2String.
            return wmi2String(getAsString("Caption"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string HelpLink()
        {
            return wmi2String(getAsString("HelpLink"));
        }

        public string HelpTelephone()
        {
            return wmi2String(getAsString("HelpTelephone"));
        }

        public string IdentifyingNumber()
        {
            return wmi2String(getAsString("IdentifyingNumber"));
        }

        public string InstallDate()
        {
            // Read as a string. InstallDate2 below uses getAsDatetime instead, and ToList lists
            // both.
            return wmi2String(getAsString("InstallDate"));
        }

        public string InstallDate2()
        {
            // The only property in this class read through getAsDatetime.
            return wmi2String(getAsDatetime("InstallDate2"));
        }

        public string InstallLocation()
        {
            return wmi2String(getAsString("InstallLocation"));
        }

        public string InstallSource()
        {
            return wmi2String(getAsString("InstallSource"));
        }

        /// <summary>
        /// The value is read as a signed 16-bit number, so negative codes keep their sign and find
        /// the string keys "-6", "-2" and "-1".
        /// </summary>
        public string InstallState()
        {
            // Trace for a positive code: a stored 5 read as Int16 finds the (Int16)5 entry and
            // returns "Installed".
            return map2String(getAsSint16("InstallState"), getMap("InstallState"));
        }

        public string Language()
        {
            return wmi2String(getAsString("Language"));
        }

        public string LocalPackage()
        {
            return wmi2String(getAsString("LocalPackage"));
        }

        public string Name()
        {
            // Read as a string, like most properties here.
            return wmi2String(getAsString("Name"));
        }

        public string PackageCache()
        {
            return wmi2String(getAsString("PackageCache"));
        }

        public string PackageCode()
        {
            return wmi2String(getAsString("PackageCode"));
        }

        public string PackageName()
        {
            return wmi2String(getAsString("PackageName"));
        }

        public string ProductID()
        {
            return wmi2String(getAsString("ProductID"));
        }

        public string RegCompany()
        {
            return wmi2String(getAsString("RegCompany"));
        }

        public string RegOwner()
        {
            return wmi2String(getAsString("RegOwner"));
        }

        public string SKUNumber()
        {
            return wmi2String(getAsString("SKUNumber"));
        }

        public string Transforms()
        {
            return wmi2String(getAsString("Transforms"));
        }

        public string URLInfoAbout()
        {
            return wmi2String(getAsString("URLInfoAbout"));
        }

        public string URLUpdateInfo()
        {
            return wmi2String(getAsString("URLUpdateInfo"));
        }

        public string Vendor()
        {
            return wmi2String(getAsString("Vendor"));
        }

        public string Version()
        {
            return wmi2String(getAsString("Version"));
        }

        public override Hashtable ToList()
        {
            // Empties and refills the inherited mapObjects, then returns that same instance, so an
            // earlier result held by a caller is overwritten.
            mapObjects.Clear();

            // Each key matches a mapComments entry, so getComment works for every key in the
            // result.
            addToHashtable("AssignmentType", AssignmentType());
            addToHashtable("Caption", Caption());
            addToHashtable("Description", Description());
            addToHashtable("HelpLink", HelpLink());
            addToHashtable("HelpTelephone", HelpTelephone());
            addToHashtable("IdentifyingNumber", IdentifyingNumber());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("InstallDate2", InstallDate2());
            addToHashtable("InstallLocation", InstallLocation());
            addToHashtable("InstallSource", InstallSource());
            addToHashtable("InstallState", InstallState());
            addToHashtable("Language", Language());
            addToHashtable("LocalPackage", LocalPackage());
            addToHashtable("Name", Name());
            addToHashtable("PackageCache", PackageCache());
            addToHashtable("PackageCode", PackageCode());
            addToHashtable("PackageName", PackageName());
            addToHashtable("ProductID", ProductID());
            addToHashtable("RegCompany", RegCompany());
            addToHashtable("RegOwner", RegOwner());
            addToHashtable("SKUNumber", SKUNumber());
            addToHashtable("Transforms", Transforms());
            addToHashtable("URLInfoAbout", URLInfoAbout());
            addToHashtable("URLUpdateInfo", URLUpdateInfo());
            addToHashtable("Vendor", Vendor());
            addToHashtable("Version", Version());

            return mapObjects;
        }

        /// <summary>
        /// Same ObjectReadyEventHandler signature as in Processor. Each call stores one received
        /// object.
        /// </summary>
        public override void MontaMapObjects
             //http://msdn.microsoft.com/en-us/library/system.management.objectreadyeventhandler.aspx
             (object sender, System.Management.ObjectReadyEventArgs obj)
        {
            string s = "L{0}";
            // The post-increment makes the first key "L0" when count is 0, then "L1", and so on.
            s = String.Format(s, count++);

            // addMoToMapLine files the event's NewObject under the line key.
            addMoToMapLine(s, obj.NewObject);
        }
    }
}
