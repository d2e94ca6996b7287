/*
 * Wraps the WMI class Win32_PageFile, turning each of its properties into a display string.
 * getAllProperties passes that class name, together with whatever getHostAddresses returns for the
 * computer name, to getInfo. Each public accessor then reads one named property through the getAs*
 * reader that fits its CIM type and formats it with wmi2String. ToList gathers every accessor's
 * result into the inherited mapObjects table under the property's name. MontaMapObjects has the
 * shape of a ManagementOperationObserver.ObjectReady handler and files each delivered object under
 * a numbered line key, while getComment returns the description text that the constructor loads.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Inherits from WMIBase the getAs* readers, the wmi2String and getCapacidade formatters, and
    /// the mapObjects table, count field and addToHashtable and addMoToMapLine helpers used
    /// throughout.
    /// </summary>
    public class PageFile : WMIBase
    {
        /// <summary>
        /// Queries under the full WMI name Win32_PageFile, whereas the constructor stores the
        /// shorter PageFile in win32ClassName. sComputer is not given to getInfo directly; it first
        /// goes through getHostAddresses.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_PageFile", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Maps each property name to its description text. initializeMaps fills it, which the
        /// constructor calls, and only getComment reads it. Field initializers run before the
        /// constructor body, so the table already exists when initializeMaps writes into it.
        /// </summary>
        private System.Collections.Hashtable mapComments = new System.Collections.Hashtable();
        /// <summary>
        /// The key must be one of the property names set in initializeMaps. For any other key the
        /// Hashtable indexer gives null, and calling ToString on it throws NullReferenceException.
        /// The default Hashtable comparison is case-sensitive, so "FileSize" works but "filesize"
        /// throws.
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
        /// Writes through the indexer rather than Add, so calling it again replaces each
        /// description instead of throwing on a duplicate key. The keys match the property names
        /// that ToList emits, so getComment accepts every key found in the table ToList returns.
        /// </summary>
        public void initializeMaps()
        {
            mapComments["AccessMask"] = "Bitmask that represents the access rights required to access or perform specific operations on the page file.   For bit values, see File and Directory Access Rights Constants Note On FAT volumes, the FULL_ACCESS value is returned instead, which indicates that no security has been set on the object.";
            mapComments["Archive"] = "If True , the file should be archived.";
            mapComments["Caption"] = "Short description of the object.";
            mapComments["Compressed"] = "If True , the file is compressed.";
            mapComments["CompressionMethod"] = "Algorithm or tool used to compress the logical file. If it is not possible (or not desired) to describe the compression scheme (perhaps, because it is not known), use the following words: \"Unknown\" to represent that it is not known whether the logical file is compressed or not; \"Compressed\" to represent that the file is compressed but either its compression scheme is not known or not disclosed; and \"Not Compressed\" to represent that the logical file is not compressed.";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, this property allows all instances of this class and its subclasses to be uniquely identified.";
            mapComments["CreationDate"] = "File creation date.";
            mapComments["CSCreationClassName"] = "Class of the computer system.";
            mapComments["CSName"] = "Name of the computer system.";
            mapComments["Description"] = "Description of the object.";
            mapComments["Drive"] = "Drive letter (including colon) of the file. Example: \"c:\"";
            mapComments["EightDotThreeFileName"] = "DOS-compatible file name for this file. Example: \"c:\\progra~1\"";
            mapComments["Encrypted"] = "If True , the file is encrypted.";
            mapComments["EncryptionMethod"] = "Algorithm or tool used to encrypt the logical file. If it is not possible (or not desired) to describe the encryption scheme (perhaps for security reasons), use the following words: \"Unknown\" to represent that it is not known whether the logical file is encrypted or not; \"Encrypted\" to represent that the file is encrypted but either its encryption scheme is not known or not disclosed; and \"Not Encrypted\" to represent that the logical file is not encrypted.";
            mapComments["Extension"] = "File name extension (without the dot). Examples: \"txt\", \"mof\", \"mdb\"";
            mapComments["FileName"] = "Name (without extension) of the file. Example: \"autoexec\"";
            mapComments["FileSize"] = "Size of the file (in bytes). For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["FileType"] = "File type (indicated by the Extension property).";
            mapComments["FreeSpace"] = "Space available in the paging file. The operating system can enlarge the paging file as necessary, up to the limit imposed by the user. This property shows the difference between the size of current committed memory and the current size of the paging file; it does not show the largest possible size of the paging file.";
            mapComments["FSCreationClassName"] = "Class of the file system.";
            mapComments["FSName"] = "Name of the file system.";
            mapComments["Hidden"] = "If True , the file is hidden.";
            mapComments["InitialSize"] = "Initial size of the page file.";
            mapComments["InstallDate"] = "Object was installed. This property does not need a value to indicate that the object is installed.";
            mapComments["InUseCount"] = "Number of \"file opens\" that are currently active against the file. For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["LastAccessed"] = "Date and time the file was last accessed.";
            mapComments["LastModified"] = "Date and time the file was last modified.";
            mapComments["Manufacturer"] = "Manufacturer name from the version resource, if one is present.";
            mapComments["MaximumSize"] = "Maximum size of the page file as set by the user. The operating system will not allow the page file to exceed this limit.";
            mapComments["Name"] = "Name of the page file. Example: \"C:\\PAGEFILE.SYS\"";
            mapComments["Path"] = "Path of the file. This includes leading and trailing backslashes. Example: \"\\windows\\system\\\"";
            mapComments["Readable"] = "If True , the file can be read.";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\"";
            mapComments["System"] = "If True , the file is a system file.";
            mapComments["Version"] = "Version name from the version resource, if one is present.";
        }

        /// <summary>
        /// Runs initializeMaps before anything else, so getComment works as soon as the object
        /// exists. win32ClassName receives PageFile without the Win32_ prefix that getAllProperties
        /// queries with.
        /// </summary>
        public PageFile()
        {
            initializeMaps();
            win32ClassName = "PageFile";
        }

        /// <summary>
        /// The accessors take no input other than the property name, so the value comes from
        /// whatever object the WMIBase instance currently holds. The reader is chosen to suit the
        /// CIM type: uint32 here, and Boolean, string, datetime or uint64 further on. Changing a
        /// reader means checking that property's WMI type.
        /// </summary>
        public string AccessMask()
        {
            return wmi2String(getAsUint32("AccessMask"));
        }

        public string Archive()
        {
            return wmi2String(getAsBoolean("Archive"));
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string Compressed()
        {
            return wmi2String(getAsBoolean("Compressed"));
        }

        public string CompressionMethod()
        {
            return wmi2String(getAsString("CompressionMethod"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        public string CreationDate()
        {
            return wmi2String(getAsDatetime("CreationDate"));
        }

        public string CSCreationClassName()
        {
            return wmi2String(getAsString("CSCreationClassName"));
        }

        public string CSName()
        {
            return wmi2String(getAsString("CSName"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string Drive()
        {
            return wmi2String(getAsString("Drive"));
        }

        public string EightDotThreeFileName()
        {
            return wmi2String(getAsString("EightDotThreeFileName"));
        }

        public string Encrypted()
        {
            return wmi2String(getAsBoolean("Encrypted"));
        }

        public string EncryptionMethod()
        {
            return wmi2String(getAsString("EncryptionMethod"));
        }

        public string Extension()
        {
            return wmi2String(getAsString("Extension"));
        }

        public string FileName()
        {
            return wmi2String(getAsString("FileName"));
        }

        /// <summary>
        /// Reads FileSize twice, once for the plain number and once for getCapacidade. It joins
        /// them as the wmi2String text, then " in bytes (", then the getCapacidade text and ")".
        /// </summary>
        public string FileSize()
        {
            return wmi2String(getAsUint64("FileSize")) + " in bytes (" + getCapacidade(getAsUint64("FileSize")) + ")";
        }

        public string FileType()
        {
            return wmi2String(getAsString("FileType"));
        }

        /// <summary>
        /// FreeSpace, InitialSize and MaximumSize are read as uint32, unlike FileSize and
        /// InUseCount, which go through getAsUint64. Their results are the bare formatted number,
        /// with no getCapacidade suffix.
        /// </summary>
        public string FreeSpace()
        {
            return wmi2String(getAsUint32("FreeSpace"));
        }

        public string FSCreationClassName()
        {
            return wmi2String(getAsString("FSCreationClassName"));
        }

        public string FSName()
        {
            return wmi2String(getAsString("FSName"));
        }

        public string Hidden()
        {
            return wmi2String(getAsBoolean("Hidden"));
        }

        public string InitialSize()
        {
            return wmi2String(getAsUint32("InitialSize"));
        }

        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string InUseCount()
        {
            return wmi2String(getAsUint64("InUseCount"));
        }

        public string LastAccessed()
        {
            return wmi2String(getAsDatetime("LastAccessed"));
        }

        public string LastModified()
        {
            return wmi2String(getAsDatetime("LastModified"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        public string MaximumSize()
        {
            return wmi2String(getAsUint32("MaximumSize"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string Path()
        {
            return wmi2String(getAsString("Path"));
        }

        public string Readable()
        {
            return wmi2String(getAsBoolean("Readable"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        public string System()
        {
            return wmi2String(getAsBoolean("System"));
        }

        public string Version()
        {
            return wmi2String(getAsString("Version"));
        }

        /// <summary>
        /// Clears mapObjects first so entries from an earlier call do not linger. It then adds one
        /// entry per accessor, keyed by the same property name getComment accepts. It returns the
        /// shared mapObjects table itself, not a copy, so a caller that keeps the reference sees it
        /// emptied and refilled by the next ToList.
        /// </summary>
        public override Hashtable ToList()
        {
            this.mapObjects.Clear();

            this.addToHashtable("AccessMask", this.AccessMask());
            this.addToHashtable("Archive", this.Archive());
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("Compressed", this.Compressed());
            this.addToHashtable("CompressionMethod", this.CompressionMethod());
            this.addToHashtable("CreationClassName", this.CreationClassName());
            this.addToHashtable("CreationDate", this.CreationDate());
            this.addToHashtable("CSCreationClassName", this.CSCreationClassName());
            this.addToHashtable("CSName", this.CSName());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("Drive", this.Drive());
            this.addToHashtable("EightDotThreeFileName", this.EightDotThreeFileName());
            this.addToHashtable("Encrypted", this.Encrypted());
            this.addToHashtable("EncryptionMethod", this.EncryptionMethod());
            this.addToHashtable("Extension", this.Extension());
            this.addToHashtable("FileName", this.FileName());
            this.addToHashtable("FileSize", this.FileSize());
            this.addToHashtable("FileType", this.FileType());
            this.addToHashtable("FreeSpace", this.FreeSpace());
            this.addToHashtable("FSCreationClassName", this.FSCreationClassName());
            this.addToHashtable("FSName", this.FSName());
            this.addToHashtable("Hidden", this.Hidden());
            this.addToHashtable("InitialSize", this.InitialSize());
            this.addToHashtable("InstallDate", this.InstallDate());
            this.addToHashtable("InUseCount", this.InUseCount());
            this.addToHashtable("LastAccessed", this.LastAccessed());
            this.addToHashtable("LastModified", this.LastModified());
            this.addToHashtable("Manufacturer", this.Manufacturer());
            this.addToHashtable("MaximumSize", this.MaximumSize());
            this.addToHashtable("Name", this.Name());
            this.addToHashtable("Path", this.Path());
            this.addToHashtable("Readable", this.Readable());
            this.addToHashtable("Status", this.Status());
            this.addToHashtable("System", this.System());
            this.addToHashtable("Version", this.Version());

            return this.mapObjects;
        }

        /// <summary>
        /// Its signature fits the ManagementOperationObserver.ObjectReady event, which the WMI
        /// library raises once for each object an asynchronous query returns. The post-increment
        /// uses count before raising it: with count at 0, the first object is filed as "L0" and
        /// count becomes 1, the next as "L1", and so on.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string key = String.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject);
        }
    }
}
