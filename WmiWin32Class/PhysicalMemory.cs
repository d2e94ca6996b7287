/*
 * Wraps Win32_PhysicalMemory, turning each property of a memory module into a display string.
 * getAllProperties passes that class name and the getHostAddresses result for the computer to
 * getInfo. Each accessor reads one property of the current object through the getAs* reader for
 * its CIM type. Most format the value with wmi2String, but FormFactor, MemoryType and
 * InterleavePosition hand the raw code and a code-to-text table from getMap to map2String, and
 * Capacity adds a getCapacidade rendering. ToList gathers every accessor into mapObjects,
 * MontaMapObjects files each ObjectReady object under a numbered key, and getComment returns
 * description text by property name.
 */
using System;
using System.Collections;
using System.Linq;
using System.Management;

namespace WmiWin32Class
{
    public class PhysicalMemory : WMIBase
    {
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_PhysicalMemory", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Code tables, filled once by initializeMaps and reached only through getMap. Their keys
        /// are boxed int literals: FormFactor 0 to 23, InterleavePosition 0 to 2, MemoryType 0 to
        /// 21.
        /// </summary>
        private System.Collections.Hashtable mapFormFactor = new System.Collections.Hashtable();
        private System.Collections.Hashtable mapInterleavePosition = new System.Collections.Hashtable();
        private System.Collections.Hashtable mapMemoryType = new System.Collections.Hashtable();
        /// <summary>
        /// Property name to description text, read only by getComment.
        /// </summary>
        private System.Collections.Hashtable mapComments = new System.Collections.Hashtable();
        /// <summary>
        /// The key must be one of the names set in initializeMaps. Any other key gives null from
        /// the indexer, and ToString on it throws NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            return (mapComments[key]).ToString();
        }

        /// <summary>
        /// Picks a code table by property name. Any name other than the three cases falls through
        /// the switch and returns null. For example, getMap("FormFactor") yields mapFormFactor,
        /// while getMap("TypeDetail") yields null.
        /// </summary>
        private System.Collections.Hashtable getMap(string typeWmi)
        {
            Hashtable retorno = null;
            switch (typeWmi)
            {
                case "FormFactor":
                    retorno = mapFormFactor;
                    break;

                case "InterleavePosition":
                    retorno = mapInterleavePosition;
                    break;

                case "MemoryType":
                    retorno = mapMemoryType;
                    break;
            }
            return retorno;
        }

        /// <summary>
        /// Fills the three code tables and the description table through the indexer, so a repeat
        /// call overwrites rather than throwing on duplicate keys. Each code table stops at its
        /// last listed number: a FormFactor of 24 or a MemoryType of 22 has no text here, and what
        /// is shown for it is left to map2String.
        /// </summary>
        public void initializeMaps()
        {
            // Example: a FormFactor code of 8 pairs with "DIMM" and 12 with "SODIMM".
            mapFormFactor[0] = "Unknown";
            mapFormFactor[1] = "Other";
            mapFormFactor[2] = "SIP";
            mapFormFactor[3] = "DIP";
            mapFormFactor[4] = "ZIP";
            mapFormFactor[5] = "SOJ";
            mapFormFactor[6] = "Proprietary";
            mapFormFactor[7] = "SIMM";
            mapFormFactor[8] = "DIMM";
            mapFormFactor[9] = "TSOP";
            mapFormFactor[10] = "PGA";
            mapFormFactor[11] = "RIMM";
            mapFormFactor[12] = "SODIMM";
            mapFormFactor[13] = "SRIMM";
            mapFormFactor[14] = "SMD";
            mapFormFactor[15] = "SSMP";
            mapFormFactor[16] = "QFP";
            mapFormFactor[17] = "TQFP";
            mapFormFactor[18] = "SOIC";
            mapFormFactor[19] = "LCC";
            mapFormFactor[20] = "PLCC";
            mapFormFactor[21] = "BGA";
            mapFormFactor[22] = "FPBGA";
            mapFormFactor[23] = "LGA";
            // Only three positions are listed, so a code of 3 or more has no entry in this table.
            mapInterleavePosition[0] = "Noninterleaved";
            mapInterleavePosition[1] = "First position";
            mapInterleavePosition[2] = "Second position";
            // MemoryType codes run from 0 to 21, where 20 pairs with "DDR" and 21 with "DDR-2".
            mapMemoryType[0] = "Unknown";
            mapMemoryType[1] = "Other";
            mapMemoryType[2] = "DRAM";
            mapMemoryType[3] = "Synchronous DRAM";
            mapMemoryType[4] = "Cache DRAM";
            mapMemoryType[5] = "EDO";
            mapMemoryType[6] = "EDRAM";
            mapMemoryType[7] = "VRAM";
            mapMemoryType[8] = "SRAM";
            mapMemoryType[9] = "RAM";
            mapMemoryType[10] = "ROM";
            mapMemoryType[11] = "Flash";
            mapMemoryType[12] = "EEPROM";
            mapMemoryType[13] = "FEPROM";
            mapMemoryType[14] = "EPROM";
            mapMemoryType[15] = "CDRAM";
            mapMemoryType[16] = "3DRAM";
            mapMemoryType[17] = "SDRAM";
            mapMemoryType[18] = "SGRAM";
            mapMemoryType[19] = "RDRAM";
            mapMemoryType[20] = "DDR";
            mapMemoryType[21] = "DDR-2";
            mapComments["BankLabel"] = "Physically labeled bank where the memory is located. This property is inherited from CIM_PhysicalMemory Examples: \"Bank 0\", \"Bank A\"";
            mapComments["Capacity"] = "Total capacity of the physical memory—in bytes. This property is inherited from CIM_PhysicalMemory For more information about using uint64 values in scripts, see Scripting in WMI";
            mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
            mapComments["CreationClassName"] = "Name of the first concrete class that  appears in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be  identified uniquely. This property is inherited from CIM_PhysicalElement";
            mapComments["DataWidth"] = "Data width of the physical memory—in bits. A data width of 0 (zero) and a total width of 8 (eight) indicates that the memory is  used solely to provide error correction bits. This property is inherited from CIM_PhysicalMemory";
            mapComments["Description"] = "Description of an object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DeviceLocator"] = "Label of the socket or circuit board that holds the memory. Example: \"SIMM 3\"";
            mapComments["FormFactor"] = "Implementation form factor for the chip. This property is inherited from CIM_Chip";
            mapComments["HotSwappable"] = "If TRUE , this physical media component can be replaced with a physically different but equivalent one while the containing package has the power applied. For example, a fan component may be designed to be hot-swapped. All components that can be hot-swapped are inherently removable and replaceable. This property is inherited from CIM_PhysicalComponent";
            mapComments["InstallDate"] = "Date and time the object is installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
            mapComments["InterleaveDataDepth"] = "Unsigned 16-bit integer maximum number of consecutive rows of data that are accessed in a single interleaved transfer from the memory device. If the value is 0 (zero), the memory is not interleaved.";
            mapComments["InterleavePosition"] = "Position of the physical memory in an interleave. For example, in a 2:1 interleave, a value of \"1\"  indicates that the memory is in the \"even\" position. This property is inherited from CIM_PhysicalMemory";
            mapComments["Manufacturer"] = "Name of the organization responsible for producing the physical element. This property is inherited from CIM_PhysicalElement";
            mapComments["MemoryType"] = "Type of physical memory. This property is inherited from CIM_PhysicalMemory";
            mapComments["Model"] = "Name for the physical element. This property is inherited from CIM_PhysicalElement";
            mapComments["Name"] = "Label for the object. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
            mapComments["OtherIdentifyingInfo"] = "Additional data, beyond asset tag information, that can be used to identify a physical element. One example is bar code data associated with an element that also has an asset tag. If only bar code data is available and unique or able to be used as an element key, this property is be NULL and the bar code data is used as the class key in the tag property. This property is inherited from CIM_PhysicalElement";
            mapComments["PartNumber"] = "Part number assigned by the organization responsible for producing or manufacturing the physical element. This property is inherited from CIM_PhysicalElement";
            mapComments["PositionInRow"] = "Position of the physical memory in a row. For example, if it takes two 8-bit memory devices to form a 16-bit row, then a value of 2 (two) means that this memory is the second device—0 (zero) is an invalid value for this property. This property is inherited from CIM_PhysicalMemory";
            mapComments["PoweredOn"] = "If TRUE , the physical element is powered on. This property is inherited from CIM_PhysicalElement";
            mapComments["Removable"] = "If TRUE , a physical component is removable (if it is designed to be taken in and out of the physical container in which it is normally found, without impairing the function of the overall packaging). A component can still be removable if power must be \"off\" to perform the removal. If power can be \"on\" and the component removed, then the element is removable and can be hot-swapped. For example, an upgradable processor chip is removable. This property is inherited from CIM_PhysicalComponent";
            mapComments["Replaceable"] = "If TRUE , this physical media component can be replaced  with a physically different one. For example, some computer systems allow the main processor chip to be upgraded to one of a higher clock rating. In this case, the processor is said to be replaceable. All removable components are inherently replaceable. This property is inherited from CIM_PhysicalComponent";
            mapComments["SerialNumber"] = "Manufacturer-allocated number  to identify the physical element. This property is inherited from CIM_PhysicalElement";
            mapComments["SKU"] = "Stock keeping unit number for the physical element. This property is inherited from CIM_PhysicalElement";
            mapComments["Speed"] = "Speed of the physical memory—in nanoseconds. This property is inherited from CIM_PhysicalMemory";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["Tag"] = "Unique identifier for the physical memory device that is represented by an instance of Win32_PhysicalMemory . This property is inherited from CIM_PhysicalElement Example: \"Physical Memory 1\"";
            mapComments["TotalWidth"] = "Total width, in bits, of the physical memory, including check or error correction bits. If there are no error correction bits, the value in this property should match what is specified for the DataWidth property. This property is inherited from CIM_PhysicalMemory";
            mapComments["TypeDetail"] = "Type of physical memory represented. Value (Dec/Hex) Meaning 1 (0x1) Reserved 2 (0x2) Other 4 (0x4) Unknown 8 (0x8) Fast-paged 16 (0x10) Static column 32 (0x20) Pseudo-static 64 (0x40) RAMBUS 128 (0x80) Synchronous 256 (0x100) CMOS 512 (0x200) EDO 1024 (0x400) Window DRAM 2048 (0x800) Cache DRAM 4096 (0x1000) Nonvolatile";
        }

        /// <summary>
        /// Builds every table before the object is used, so getMap and getComment find their
        /// entries. win32ClassName drops the Win32_ prefix that getAllProperties queries with.
        /// </summary>
        public PhysicalMemory()
        {
            initializeMaps();
            win32ClassName = "PhysicalMemory";
        }

        public string BankLabel()
        {
            return wmi2String(getAsString("BankLabel"));
        }

        public string Capacity()
        {
            // Reads Capacity twice and returns the wmi2String text, then " in bytes (", then the
            // getCapacidade text and ")". This is the same shape PageFile.FileSize uses.
            return wmi2String(getAsUint64("Capacity")) + " in bytes (" + getCapacidade(getAsUint64("Capacity")) + ")";
        }

        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }

        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }

        /// <summary>
        /// DataWidth, TotalWidth, InterleaveDataDepth and TypeDetail are read as uint16, and Speed
        /// and PositionInRow as uint32. Per mapComments, a DataWidth of 0 with a TotalWidth of 8
        /// marks a module holding only error-correction bits, which these accessors return as the
        /// bare numbers.
        /// </summary>
        public string DataWidth()
        {
            return wmi2String(getAsUint16("DataWidth"));
        }

        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }

        public string DeviceLocator()
        {
            return wmi2String(getAsString("DeviceLocator"));
        }

        /// <summary>
        /// Reads the code as uint16 and gives map2String both the code and mapFormFactor, so the
        /// text shown depends on that table. For example, a code of 12 is paired there with
        /// "SODIMM".
        /// </summary>
        public string FormFactor()
        {
            return map2String(getAsUint16("FormFactor"), getMap("FormFactor"));
        }

        public string HotSwappable()
        {
            return wmi2String(getAsBoolean("HotSwappable"));
        }

        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }

        public string InterleaveDataDepth()
        {
            return wmi2String(getAsUint16("InterleaveDataDepth"));
        }

        /// <summary>
        /// Read with getAsUint32, whereas FormFactor and MemoryType use getAsUint16. Its table
        /// pairs 0 with "Noninterleaved", 1 with "First position" and 2 with "Second position".
        /// </summary>
        public string InterleavePosition()
        {
            return map2String(getAsUint32("InterleavePosition"), getMap("InterleavePosition"));
        }

        public string Manufacturer()
        {
            return wmi2String(getAsString("Manufacturer"));
        }

        /// <summary>
        /// Takes the same path as FormFactor but with mapMemoryType. A code of 17 is paired with
        /// "SDRAM", and anything above 21 has no entry.
        /// </summary>
        public string MemoryType()
        {
            return map2String(getAsUint16("MemoryType"), getMap("MemoryType"));
        }

        public string Model()
        {
            return wmi2String(getAsString("Model"));
        }

        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }

        public string OtherIdentifyingInfo()
        {
            return wmi2String(getAsString("OtherIdentifyingInfo"));
        }

        public string PartNumber()
        {
            return wmi2String(getAsString("PartNumber"));
        }

        public string PositionInRow()
        {
            return wmi2String(getAsUint32("PositionInRow"));
        }

        public string PoweredOn()
        {
            return wmi2String(getAsBoolean("PoweredOn"));
        }

        public string Removable()
        {
            return wmi2String(getAsBoolean("Removable"));
        }

        public string Replaceable()
        {
            return wmi2String(getAsBoolean("Replaceable"));
        }

        public string SerialNumber()
        {
            return wmi2String(getAsString("SerialNumber"));
        }

        public string SKU()
        {
            return wmi2String(getAsString("SKU"));
        }

        public string Speed()
        {
            return wmi2String(getAsUint32("Speed"));
        }

        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }

        public string Tag()
        {
            return wmi2String(getAsString("Tag"));
        }

        public string TotalWidth()
        {
            return wmi2String(getAsUint16("TotalWidth"));
        }

        /// <summary>
        /// Per its mapComments text, TypeDetail is a set of bit flags. For example, 128
        /// (Synchronous) plus 512 (EDO) gives 640. This accessor returns only the plain number and
        /// does not split it into those flag names.
        /// </summary>
        public string TypeDetail()
        {
            return wmi2String(getAsUint16("TypeDetail"));
        }

        /// <summary>
        /// Clears mapObjects, then adds one entry per accessor under the same names getComment
        /// accepts. It returns the shared table itself, so a later ToList changes what an earlier
        /// caller holds. Each accessor runs here, including the two getMap lookups and Capacity's
        /// double read.
        /// </summary>
        public override Hashtable ToList()
        {
            this.mapObjects.Clear();

            this.addToHashtable("BankLabel", this.BankLabel());
            this.addToHashtable("Capacity", this.Capacity());
            this.addToHashtable("Caption", this.Caption());
            this.addToHashtable("CreationClassName", this.CreationClassName());
            this.addToHashtable("DataWidth", this.DataWidth());
            this.addToHashtable("Description", this.Description());
            this.addToHashtable("DeviceLocator", this.DeviceLocator());
            this.addToHashtable("FormFactor", this.FormFactor());
            this.addToHashtable("HotSwappable", this.HotSwappable());
            this.addToHashtable("InstallDate", this.InstallDate());
            this.addToHashtable("InterleaveDataDepth", this.InterleaveDataDepth());
            this.addToHashtable("InterleavePosition", this.InterleavePosition());
            this.addToHashtable("Manufacturer", this.Manufacturer());
            this.addToHashtable("MemoryType", this.MemoryType());
            this.addToHashtable("Model", this.Model());
            this.addToHashtable("Name", this.Name());
            this.addToHashtable("OtherIdentifyingInfo", this.OtherIdentifyingInfo());
            this.addToHashtable("PartNumber", this.PartNumber());
            this.addToHashtable("PositionInRow", this.PositionInRow());
            this.addToHashtable("PoweredOn", this.PoweredOn());
            this.addToHashtable("Removable", this.Removable());
            this.addToHashtable("Replaceable", this.Replaceable());
            this.addToHashtable("SerialNumber", this.SerialNumber());
            this.addToHashtable("SKU", this.SKU());
            this.addToHashtable("Speed", this.Speed());
            this.addToHashtable("Status", this.Status());
            this.addToHashtable("Tag", this.Tag());
            this.addToHashtable("TotalWidth", this.TotalWidth());
            this.addToHashtable("TypeDetail", this.TypeDetail());

            return this.mapObjects;
        }

        /// <summary>
        /// count is used and then raised, so with count at 0 the first object is filed as "L0" and
        /// the next as "L1". Each call adds one line to the map through addMoToMapLine.
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            string key = String.Format("L{0}", count++);
            addMoToMapLine(key, obj.NewObject);
        }
    }
}
