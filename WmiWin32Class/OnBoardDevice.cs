/*
 * Wraps the WMI class Win32_OnBoardDevice for one computer, reading each property from the shared
 * WMIBase state and returning it as a string. getAllProperties passes the class name and the
 * addresses from getHostAddresses to getInfo, and each accessor reads one property by its WMI
 * name. DeviceType is turned into a label through mapDeviceType, while every other property goes
 * through wmi2String. ToList rebuilds the inherited mapObjects table from all nineteen accessors,
 * and getComment gives a fixed description per property name. MontaMapObjects handles
 * ManagementObject ObjectReady events, storing each arriving object under a generated line key.
 */
using System;
using System.Collections;
using System.Management;
using WmiWin32Class;
namespace WmiWin32Class
{
	/// <summary>
	/// Derives from WMIBase, which holds the fetched data, mapObjects, count and the conversion
	/// helpers this class calls.
	/// </summary>
	public class OnBoardDevice : WMIBase
	{
		/// <summary>
		/// Code-to-label table for DeviceType, with boxed int keys 1 through 7 filled by
		/// initializeMaps.
		/// </summary>
		Hashtable mapDeviceType = new Hashtable();
		/// <summary>
		/// Help text keyed by property name, using the same names that ToList writes as keys.
		/// </summary>
		Hashtable mapComments = new Hashtable();
		public OnBoardDevice()
		{
			// The tables are filled before anything else runs, so accessors and getComment can
			// look up entries right after construction.
			initializeMaps();
			win32ClassName = "OnBoardDevice";
		}
		/// <summary>
		/// Uses the fixed WMI class name rather than win32ClassName, and resolves sComputer through
		/// getHostAddresses before the query.
		/// </summary>
		public override void getAllProperties(string sComputer)
		{
			getInfo("Win32_OnBoardDevice", getHostAddresses(sComputer));
		}
		public string Caption()
		{
			return wmi2String(getAsString("Caption"));
		}
		public string CreationClassName()
		{
			return wmi2String(getAsString("CreationClassName"));
		}
		public string Description()
		{
			return wmi2String(getAsString("Description"));
		}
		/// <summary>
		/// The only accessor that reads a uint16 and converts it through a lookup table; for
		/// example code 3 has the entry "Video" in mapDeviceType.
		/// </summary>
		public string DeviceType()
		{
			return map2String(getAsUint16("DeviceType"), getMap("DeviceType"));
		}
		/// <summary>
		/// Enabled, HotSwappable, PoweredOn, Removable and Replaceable all read a boolean with
		/// getAsBoolean before wmi2String formats it.
		/// </summary>
		public string Enabled()
		{
			return wmi2String(getAsBoolean("Enabled"));
		}
		public string HotSwappable()
		{
			return wmi2String(getAsBoolean("HotSwappable"));
		}
		public string InstallDate()
		{
			// InstallDate is read with getAsDatetime, the only datetime property of this class.
			return wmi2String(getAsDatetime("InstallDate"));
		}
		public string Manufacturer()
		{
			return wmi2String(getAsString("Manufacturer"));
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
		public string Status()
		{
			return wmi2String(getAsString("Status"));
		}
		public string Tag()
		{
			return wmi2String(getAsString("Tag"));
		}
		/// <summary>
		/// The Hashtable indexer returns null for a name that initializeMaps never set, and
		/// ToString on that null throws NullReferenceException, so key must be one of the nineteen
		/// property names.
		/// </summary>
		public override string getComment(string key)
		{
			return mapComments[key].ToString();
		}
		/// <summary>
		/// Returns mapDeviceType for "DeviceType" and null for any other name; DeviceType is the
		/// only caller.
		/// </summary>
		private Hashtable getMap(string typeWmi)
		{
			switch (typeWmi) {
			case "DeviceType":
				return mapDeviceType;
			default:
				return null;
			}
		}
		/// <summary>
		/// Public and also called from the constructor; calling it again assigns the same keys,
		/// which the Hashtable indexer replaces, so no duplicate entries arise.
		/// </summary>
		public void initializeMaps()
		{
			// Keys are int literals, so a lookup finds them only with an equal boxed int key.
			mapDeviceType[1] = "Other";
			mapDeviceType[2] = "Unknown";
			mapDeviceType[3] = "Video";
			mapDeviceType[4] = "SCSI Controller";
			mapDeviceType[5] = "Ethernet";
			mapDeviceType[6] = "Token Ring";
			mapDeviceType[7] = "Sound";
			// Each key matches a name passed to addToHashtable in ToList, so every property ToList
			// lists has a description.
			mapComments["Caption"] = "Short description of the object. This property is inherited from CIM_ManagedSystemElement";
			mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be uniquely identified. This property is inherited from CIM_PhysicalElement";
			mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
			mapComments["DeviceType"] = "Type of device being represented.";
			mapComments["Enabled"] = "If TRUE , the on-board device is available for use.";
			mapComments["HotSwappable"] = "If TRUE , a physical package can be hot-swapped (if it is possible to replace the element with a physically different but equivalent one while the containing package has power applied to it). For example, a disk drive package inserted using SCA connectors is removable and can be hot-swapped. All packages that can be hot-swapped are inherently removable and replaceable. This property is inherited from CIM_PhysicalComponent";
			mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
			mapComments["Manufacturer"] = "Name of the organization responsible for producing the physical element. This property is inherited from CIM_PhysicalElement";
			mapComments["Model"] = "Name by which the physical element is generally known. This property is inherited from CIM_PhysicalElement";
			mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
			mapComments["OtherIdentifyingInfo"] = "Additional data, beyond asset tag information, that could be used to identify a physical element. One example is bar code data associated with an element that also has an asset tag. Note that if only bar code data is available and is unique or able to be used as an element key, this property would be NULL and the bar code data is used as the class key in the tag property. This property is inherited from CIM_PhysicalElement";
			mapComments["PartNumber"] = "Part number assigned by the organization responsible for producing or manufacturing the physical element. This property is inherited from CIM_PhysicalElement";
			mapComments["PoweredOn"] = "If TRUE , the physical element is powered on. This property is inherited from CIM_PhysicalElement";
			mapComments["Removable"] = "If TRUE , a physical package is removable (if it is designed to be taken in and out of the physical container in which it is normally found, without impairing the function of the overall packaging). A package can still be removable if power must be \"off\" to perform the removal. If power can be \"on\" and the package removed, then the element is removable and can be hot-swapped. For example, an extra battery in a laptop is removable, as is a disk drive package inserted using SCA connectors. However, the latter can be hot-swapped. A laptop's display is not removable, nor is a nonredundant power supply. Removing these components would affect the function of the overall packaging or is impossible due to the tight integration of the package. This property is inherited from CIM_PhysicalComponent";
			mapComments["Replaceable"] = "If TRUE , a physical package is replaceable (if it is possible to replace, FRU or upgrade, the element with a physically different one). For example, some computer systems allow the main processor chip to be upgraded to one of a higher clock rating. In this case, the processor is said to be replaceable. Another example is a power supply package mounted on sliding rails. All removable packages are inherently replaceable. This property is inherited from CIM_PhysicalComponent";
			mapComments["SerialNumber"] = "Manufacturer-allocated number used to identify the physical element. This property is inherited from CIM_PhysicalElement";
			mapComments["SKU"] = "Stock-keeping unit number for the physical element. This property is inherited from CIM_PhysicalElement";
			mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
			mapComments["Tag"] = "Unique identifier of the on-board device connected to the system. This property is inherited from CIM_PhysicalElement Example: \"On Board Device 1\"";
		}
		public override Hashtable ToList()
		{
			// mapObjects is inherited and reused, so it is cleared first to drop entries from an
			// earlier call; callers get the same instance back, and a later ToList call changes
			// what they hold.
			mapObjects.Clear();
			addToHashtable("Caption", Caption());
			addToHashtable("CreationClassName", CreationClassName());
			addToHashtable("Description", Description());
			// DeviceType is the one entry holding a label from the table instead of a formatted
			// raw value.
			addToHashtable("DeviceType", DeviceType());
			addToHashtable("Enabled", Enabled());
			addToHashtable("HotSwappable", HotSwappable());
			addToHashtable("InstallDate", InstallDate());
			addToHashtable("Manufacturer", Manufacturer());
			addToHashtable("Model", Model());
			addToHashtable("Name", Name());
			addToHashtable("OtherIdentifyingInfo", OtherIdentifyingInfo());
			addToHashtable("PartNumber", PartNumber());
			addToHashtable("PoweredOn", PoweredOn());
			addToHashtable("Removable", Removable());
			addToHashtable("Replaceable", Replaceable());
			addToHashtable("SerialNumber", SerialNumber());
			addToHashtable("SKU", SKU());
			addToHashtable("Status", Status());
			addToHashtable("Tag", Tag());
			return mapObjects;
		}
		/// <summary>
		/// Runs once per object that the asynchronous query reports through ObjectReady, so it is
		/// called as many times as objects arrive.
		/// </summary>
		public override void MontaMapObjects(Object sender, ObjectReadyEventArgs obj)
		{
			// count is post-incremented, so with count at 0 the first object gets key "L0" and the
			// next "L1"; the counter grows across all events that reach this handler.
			string sLine = String.Format("L{0}", count++);
			addMoToMapLine(sLine, obj.NewObject);
		}
	}
}
