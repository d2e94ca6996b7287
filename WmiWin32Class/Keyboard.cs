/*
 * Wraps the WMI Win32_Keyboard class. getAllProperties asks the inherited getInfo to query that
 * class on the addresses resolved for a computer. MontaMapObjects, shaped as a System.Management
 * ObjectReady handler, stores each management object it is given under a numbered "L" key. The
 * per-property accessors read values through inherited getters and turn them into strings. Four
 * coded properties are translated through lookup tables that the constructor fills before any
 * accessor can run. ToList gathers all 22 accessor results into the inherited mapObjects, and
 * getComment returns a help text for each of those property names.
 */
using System;
using System.Collections;

// Win32_Keyboard

namespace WmiWin32Class
{
	/// <summary>
	/// Keyboard supplies the WMIBase overrides for one WMI class. Everything property-specific
	/// lives here, while querying, value extraction and string formatting come from inherited
	/// helpers.
	/// </summary>
	public class Keyboard : WMIBase
	{
		/// <summary>
		/// Code tables are keyed by boxed int WMI values, one table per property whose raw number
		/// has a fixed meaning. getMap picks among them by property name.
		/// </summary>
		private Hashtable mapAvailability = new Hashtable();
		private Hashtable mapConfigManagerErrorCode = new Hashtable();
		private Hashtable mapPassword = new Hashtable();
		private Hashtable mapPowerManagementCapabilities = new Hashtable();
		/// <summary>
		/// Maps a property name to its help text and is read by getComment. It has an entry for
		/// each of the 22 properties that ToList emits, and for nothing else.
		/// </summary>
		private Hashtable mapComments = new Hashtable();
		
		public Keyboard()
		{
			// Field initializers have already created the empty tables before the constructor body
			// runs, so initializeMaps can fill them here. Every mapped accessor depends on that
			// having happened.
			initializeMaps();
			win32ClassName = "Keyboard";
		}
		
		public override void getAllProperties(string sComputer)
		{
			// Passes the WMI class name and the addresses resolved for sComputer to the inherited
			// getInfo. The accessors below do not query anything themselves; they only read
			// through inherited getters.
			getInfo("Win32_Keyboard", getHostAddresses(sComputer));
		}
		
		/// <summary>
		/// Availability is read as a 16-bit unsigned value and handed with its table to map2String.
		/// The table covers 1 through 17, so a raw 3 corresponds to "Running or Full Power".
		/// </summary>
		public string Availability()
		{
			return map2String(getAsUint16("Availability"), getMap("Availability"));
		}
		
		public string Caption()
		{
			return wmi2String(getAsString("Caption"));
		}
		
		/// <summary>
		/// Unlike Availability, this is read as a 32-bit unsigned value and translated through a
		/// table covering 0 through 31. For example, 22 corresponds to "Device is disabled."
		/// </summary>
		public string ConfigManagerErrorCode()
		{
			return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
		}
		
		public string ConfigManagerUserConfig()
		{
			return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
		}
		
		public string CreationClassName()
		{
			return wmi2String(getAsString("CreationClassName"));
		}
		
		public string Description()
		{
			return wmi2String(getAsString("Description"));
		}
		
		public string DeviceID()
		{
			return wmi2String(getAsString("DeviceID"));
		}
		
		public string ErrorCleared()
		{
			return wmi2String(getAsBoolean("ErrorCleared"));
		}
		
		public string ErrorDescription()
		{
			return wmi2String(getAsString("ErrorDescription"));
		}
		
		/// <summary>
		/// InstallDate is the only property read through getAsDatetime; the resulting value is then
		/// formatted by wmi2String like the plain properties.
		/// </summary>
		public string InstallDate()
		{
			return wmi2String(getAsDatetime("InstallDate"));
		}
		
		public string IsLocked()
		{
			return wmi2String(getAsBoolean("IsLocked"));
		}
		
		public string LastErrorCode()
		{
			return wmi2String(getAsUint32("LastErrorCode"));
		}
		
		public string Layout()
		{
			return wmi2String(getAsString("Layout"));
		}
		
		public string Name()
		{
			return wmi2String(getAsString("Name"));
		}
		
		public string NumberOfFunctionKeys()
		{
			return wmi2String(getAsUint16("NumberOfFunctionKeys"));
		}
		
		/// <summary>
		/// Password is a coded 16-bit value, not a secret. Its table maps 1 through 5 to states,
		/// such as 4 to "Enabled".
		/// </summary>
		public string Password()
		{
			return map2String(getAsUint16("Password"), getMap("Password"));
		}
		
		public string PNPDeviceID()
		{
			return wmi2String(getAsString("PNPDeviceID"));
		}
		
		/// <summary>
		/// This is the only array-valued property: the whole 16-bit array and the capabilities
		/// table, keyed 0 through 7, go to map2String together.
		/// </summary>
		public string PowerManagementCapabilities()
		{
			return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
		}
		
		public string PowerManagementSupported()
		{
			return wmi2String(getAsBoolean("PowerManagementSupported"));
		}
		
		public string Status()
		{
			return wmi2String(getAsString("Status"));
		}
		
		/// <summary>
		/// StatusInfo has no table in this class, so its code is formatted by wmi2String as a plain
		/// number, even though its help text lists the meanings of 1 through 5.
		/// </summary>
		public string StatusInfo()
		{
			return wmi2String(getAsUint16("StatusInfo"));
		}
		
		public string SystemCreationClassName()
		{
			return wmi2String(getAsString("SystemCreationClassName"));
		}
		
		/// <summary>
		/// Rebuilds the inherited mapObjects on each call and returns that same instance, so a
		/// caller still holding an earlier result sees it emptied and refilled with the new
		/// contents.
		/// </summary>
		public override Hashtable ToList()
		{
			// Clearing first means entries from an earlier call never linger alongside the new
			// ones.
			mapObjects.Clear();
			
			// Each entry uses the same key as its accessor's property and as mapComments, so a
			// caller can pair a value with getComment(key). Hashtable enumeration does not follow
			// the order of these calls.
			addToHashtable("Availability", Availability());
			addToHashtable("Caption", Caption());
			addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
			addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
			addToHashtable("CreationClassName", CreationClassName());
			addToHashtable("Description", Description());
			addToHashtable("DeviceID", DeviceID());
			addToHashtable("ErrorCleared", ErrorCleared());
			addToHashtable("ErrorDescription", ErrorDescription());
			addToHashtable("InstallDate", InstallDate());
			addToHashtable("IsLocked", IsLocked());
			addToHashtable("LastErrorCode", LastErrorCode());
			addToHashtable("Layout", Layout());
			addToHashtable("Name", Name());
			addToHashtable("NumberOfFunctionKeys", NumberOfFunctionKeys());
			addToHashtable("Password", Password());
			addToHashtable("PNPDeviceID", PNPDeviceID());
			addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
			addToHashtable("PowerManagementSupported", PowerManagementSupported());
			addToHashtable("Status", Status());
			addToHashtable("StatusInfo", StatusInfo());
			addToHashtable("SystemCreationClassName", SystemCreationClassName());
			
			return mapObjects;
		}
		
		/// <summary>
		/// Returns the table for one of the four coded properties. Each name must match the string
		/// its accessor passes exactly, since the switch compares strings case-sensitively.
		/// </summary>
		private Hashtable getMap(string typeWmi)
		{
			switch (typeWmi)
			{
				case "Availability":                 return mapAvailability;
				case "ConfigManagerErrorCode":       return mapConfigManagerErrorCode;
				case "Password":                     return mapPassword;
				case "PowerManagementCapabilities":  return mapPowerManagementCapabilities;
			}
			// Any other name yields null. Within this class, only the four mapped accessors call
			// getMap, each with a name listed above.
			return null;
		}
		
		/// <summary>
		/// Fills every lookup table and the help-text table. It assigns through the indexer instead
		/// of Add, so calling it again, as its public visibility allows, overwrites the same keys
		/// rather than throwing on duplicates.
		/// </summary>
		public void initializeMaps()
		{
			// Keys here are int literals, so the tables hold boxed ints. Availability has no entry
			// for 0.
			mapAvailability[1] =  "Other";
			mapAvailability[2] =  "Unknown";
			mapAvailability[3] =  "Running or Full Power";
			mapAvailability[4] =  "Warning";
			mapAvailability[5] =  "In Test";
			mapAvailability[6] =  "Not Applicable";
			mapAvailability[7] =  "Power Off";
			mapAvailability[8] =  "Off Line";
			mapAvailability[9] =  "Off Duty";
			mapAvailability[10] =  "Degraded";
			mapAvailability[11] =  "Not Installed";
			mapAvailability[12] =  "Install Error";
			mapAvailability[13] =  "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
			mapAvailability[14] =  "Power Save - Low Power ModeThe device is in a power save state but still functioning, and may exhibit degraded performance.";
			mapAvailability[15] =  "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
			mapAvailability[16] =  "Power Cycle";
			mapAvailability[17] =  "Power Save - WarningThe device is in a warning state, though also in a power save mode.";
			// ConfigManagerErrorCode starts at 0, meaning the device works properly. Codes 25 and
			// 26 carry the same text.
			mapConfigManagerErrorCode[0] =  "Device is working properly.";
			mapConfigManagerErrorCode[1] =  "Device is not configured correctly.";
			mapConfigManagerErrorCode[2] =  "Windows cannot load the driver for this device.";
			mapConfigManagerErrorCode[3] =  "Driver for this device might be corrupted, or the  system may be  low on memory or other resources.";
			mapConfigManagerErrorCode[4] =  "Device is not working properly. One of its drivers or the  registry might be corrupted.";
			mapConfigManagerErrorCode[5] =  "Driver for the device requires a resource that Windows cannot manage.";
			mapConfigManagerErrorCode[6] =  "Boot configuration for the device conflicts with other devices.";
			mapConfigManagerErrorCode[7] =  "Cannot filter.";
			mapConfigManagerErrorCode[8] =  "Driver loader for the device is missing.";
			mapConfigManagerErrorCode[9] =  "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
			mapConfigManagerErrorCode[10] =  "Device cannot start.";
			mapConfigManagerErrorCode[11] =  "Device failed.";
			mapConfigManagerErrorCode[12] =  "Device cannot find enough free resources to use.";
			mapConfigManagerErrorCode[13] =  "Windows cannot verify the device's resources.";
			mapConfigManagerErrorCode[14] =  "Device cannot work properly until the computer is restarted.";
			mapConfigManagerErrorCode[15] =  "Device is not working properly due to a possible re-enumeration problem.";
			mapConfigManagerErrorCode[16] =  "Windows cannot identify all of the resources that the device uses.";
			mapConfigManagerErrorCode[17] =  "Device is requesting  an unknown resource type.";
			mapConfigManagerErrorCode[18] =  "Device drivers must be reinstalled.";
			mapConfigManagerErrorCode[19] =  "Failure using the VxD loader.";
			mapConfigManagerErrorCode[20] =  "Registry might be corrupted.";
			mapConfigManagerErrorCode[21] =  "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
			mapConfigManagerErrorCode[22] =  "Device is disabled.";
			mapConfigManagerErrorCode[23] =  "System failure. If changing the device driver is ineffective, see the hardware documentation.";
			mapConfigManagerErrorCode[24] =  "Device is not present,  not working properly, or does not have all of its drivers installed.";
			mapConfigManagerErrorCode[25] =  "Windows is still setting up the device.";
			mapConfigManagerErrorCode[26] =  "Windows is still setting up the device.";
			mapConfigManagerErrorCode[27] =  "Device does not have valid log configuration.";
			mapConfigManagerErrorCode[28] =  "Device drivers   are not installed.";
			mapConfigManagerErrorCode[29] =  "Device is disabled.  The device firmware   did not provide  the required resources.";
			mapConfigManagerErrorCode[30] =  "Device is using an IRQ resource that another device is using.";
			mapConfigManagerErrorCode[31] =  "Device is not working properly.  Windows cannot load the  required device drivers.";
			// Password codes run from 1 to 5, with no entry for 0.
			mapPassword[1] =  "Other";
			mapPassword[2] =  "Unknown";
			mapPassword[3] =  "Disabled";
			mapPassword[4] =  "Enabled";
			mapPassword[5] =  "Not Implemented";
			// PowerManagementCapabilities starts at 0 ("Unknown"). Several texts here, as in
			// mapAvailability, join a short label and a longer explanation in one string.
			mapPowerManagementCapabilities[0] =  "Unknown";
			mapPowerManagementCapabilities[1] =  "Not Supported";
			mapPowerManagementCapabilities[2] =  "Disabled";
			mapPowerManagementCapabilities[3] =  "EnabledThe power management features are currently enabled but the exact feature set is unknown or the information is unavailable.";
			mapPowerManagementCapabilities[4] =  "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
			mapPowerManagementCapabilities[5] =  "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
			mapPowerManagementCapabilities[6] =  "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
			mapPowerManagementCapabilities[7] =  "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";
			// Help texts are keyed by property-name strings, the same keys ToList uses for its
			// values.
			mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
			mapComments["Caption"] = "Short description  of the object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
			mapComments["ConfigManagerErrorCode"] = "Win32 Configuration Manager error code.";
			mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
			mapComments["CreationClassName"] = "Name of the first concrete class that appears in the inheritance chain used in the creation of an instance. When used with the other key properties of the class, the property allows all instances of this class and its subclasses to be  identified uniquely. This property is inherited from CIM_LogicalDevice";
			mapComments["Description"] = "Description of the object. This property is inherited from CIM_ManagedSystemElement";
			mapComments["DeviceID"] = "Address or other identifying information to uniquely name the logical device. This property is inherited from CIM_LogicalDevice";
			mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode is now cleared. This property is inherited from CIM_LogicalDevice";
			mapComments["ErrorDescription"] = "More information about the error recorded in LastErrorCode , and   corrective actions that may be taken. This property is inherited from CIM_LogicalDevice";
			mapComments["InstallDate"] = "Date and time the object was installed. This property does not need a value to indicate that the object is installed. This property is inherited from CIM_ManagedSystemElement";
			mapComments["IsLocked"] = "If TRUE , the device is locked, preventing user input or output. This property is inherited from CIM_UserDevice";
			mapComments["LastErrorCode"] = "Last error code reported by the logical device. This property is inherited from CIM_LogicalDevice";
			mapComments["Layout"] = "Free-form string indicating the layout of the keyboard. This property is inherited from CIM_Keyboard";
			mapComments["Name"] = "Label by which the object is known. When subclassed, the property can be overridden to be a key property. This property is inherited from CIM_ManagedSystemElement";
			mapComments["NumberOfFunctionKeys"] = "Number of function keys on the keyboard. This property is inherited from CIM_Keyboard";
			mapComments["Password"] = "Status of hardware-level password enabled at the keyboard (value=4), preventing local input. This property is inherited from CIM_Keyboard";
			mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: \"*PNP030b\"";
			mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
			mapComments["PowerManagementSupported"] = "If TRUE , the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
			mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement The values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
			mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice Other (1) Unknown (2) Enabled (3) Disabled (4) Not Applicable (5)";
			mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
		}
		
		/// <summary>
		/// Looks up the help text for a property name in mapComments.
		/// </summary>
		public override string getComment(string key)
		{
			// For a key with no entry, the indexer returns null and calling ToString on it throws
			// NullReferenceException, so only the 22 names used in ToList return text.
			return mapComments[key].ToString();
		}
		
		/// <summary>
		/// Shaped as a handler for the System.Management ObjectReady event: each management object
		/// it receives is stored through addMoToMapLine under a sequential key.
		/// </summary>
		public override void MontaMapObjects(object sender, System.Management.ObjectReadyEventArgs obj)
		{
			// The postfix increment formats count before raising it. If count is 0, the first
			// object is stored as "L0" and count becomes 1, the next as "L1", and so on. count is
			// inherited state and is not reset here.
			addMoToMapLine(string.Format("L{0}", count++), obj.NewObject);
		}
	}
}
