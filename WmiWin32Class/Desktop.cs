/*
 * Wraps the Win32_Desktop WMI class for one host, in the same way as ComputerSystem.
 * getAllProperties queries by class name, twenty accessors each read one desktop setting and
 * convert it with wmi2String, and ToList collects them into the inherited mapObjects. None of
 * these properties is a coded value, so there are no lookup tables and getMap returns null. The
 * constructor fills mapComments, which getComment reads by property name.
 */
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    public class Desktop : WMIBase
    {

        #region conversão dados
        public override void getAllProperties(string sComputer)
        {
            getInfo("Win32_Desktop", getHostAddresses(sComputer));
        }

        public override string getComment(string key)
        {
            // The key must be one stored in initializeMaps. For a missing key the indexer yields
            // null and ToString throws NullReferenceException.
            return mapComments[key].ToString();

        }


        private Hashtable getMap(string typeWmi)
        {

            return null;
        }
        //Initialize Maps
        public void initializeMaps()
        {

         // These twenty keys match one for one the keys that ToList adds, so getComment succeeds
         // for every entry ToList returns.
         mapComments["BorderWidth"] = "Width of the borders around all windows with adjustable borders. Example: 3";
         mapComments["Caption"] = "Short description of the CIM_Setting object.";
         mapComments["CoolSwitch"] = "Fast task switching is turned on. Fast task switching allows the user to switch between windows using the ALT+TAB keyboard combination.";
         mapComments["CursorBlinkRate"] = "Length of time between successive cursor blinks. Example: 530";
         mapComments["Description"] = "Description of the CIM_Setting object.";
         mapComments["DragFullWindows"] = "Contents of a window are shown when a user moves the window.";
         mapComments["GridGranularity"] = "(8 Pixels) Spacing of the grid that windows are bound to on the desktop. This makes organizing windows easier. The spacing is usually fine enough that the user does not notice it. Example: 1";
         mapComments["IconSpacing"] = "Spacing between icons. Example: 75";
         mapComments["IconTitleFaceName"] = "Font used for the names of the icons. Example: \"MS San Serif\"";
         mapComments["IconTitleSize"] = "Icon font size. Example: 9";
         mapComments["IconTitleWrap"] = "Icon's title text wraps to the next line.";
         mapComments["Name"] = "Name that identifies the current desktop profile. Example: \"MainProf\"";
         mapComments["Pattern"] = "Name of the pattern used as the background for the desktop.";
         mapComments["ScreenSaverActive"] = "Screen saver is active.";
         mapComments["ScreenSaverExecutable"] = "Name of the current screen saver executable file. Example: \"LOGON.SCR\"";
         mapComments["ScreenSaverSecure"] = "Password is enabled for the screen saver.";
         mapComments["ScreenSaverTimeout"] = "Amount of time that passes before the screen saver starts.";
         mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known.";
         mapComments["Wallpaper"] = "File name for the wallpaper design on the background of the desktop. Example: \"WINNT.BMP\"";
         mapComments["WallpaperStretched"] = "Wallpaper is stretched to fill the entire screen. Microsoft Plus! must be installed before this option is available. If FALSE , the wallpaper retains its original dimensions on the desktop background.";

        }

        /// <summary>
        /// This is declared after initializeMaps in the text, but field initializers still run
        /// before the constructor body, so the table exists when initializeMaps fills it.
        /// </summary>
        private Hashtable mapComments = new Hashtable();
        #endregion 

	public Desktop()
	{
	// Help texts are stored before anything else, so getComment can be used as soon as the object
	// exists.
	initializeMaps();
	win32ClassName = "Desktop";


	}

	public string BorderWidth()
	{
		// Sizes, rates and spacings are read as unsigned 32-bit values. Only flags use the Boolean
		// getter, and names and file names use the string getter.
		return wmi2String(getAsUint32("BorderWidth"));
	}

	public string Caption()
	{
		return wmi2String(getAsString("Caption"));
	}

	public string CoolSwitch()
	{
		return wmi2String(getAsBoolean("CoolSwitch"));
	}

	public string CursorBlinkRate()
	{
		return wmi2String(getAsUint32("CursorBlinkRate"));
	}

	public string Description()
	{
		return wmi2String(getAsString("Description"));
	}

	public string DragFullWindows()
	{
		return wmi2String(getAsBoolean("DragFullWindows"));
	}

	public string GridGranularity()
	{
		return wmi2String(getAsUint32("GridGranularity"));
	}

	public string IconSpacing()
	{
		return wmi2String(getAsUint32("IconSpacing"));
	}

	public string IconTitleFaceName()
	{
		return wmi2String(getAsString("IconTitleFaceName"));
	}

	public string IconTitleSize()
	{
		return wmi2String(getAsUint32("IconTitleSize"));
	}

	public string IconTitleWrap()
	{
		return wmi2String(getAsBoolean("IconTitleWrap"));
	}

	public string Name()
	{
		return wmi2String(getAsString("Name"));
	}

	public string Pattern()
	{
		return wmi2String(getAsString("Pattern"));
	}

	public string ScreenSaverActive()
	{
		return wmi2String(getAsBoolean("ScreenSaverActive"));
	}

	public string ScreenSaverExecutable()
	{
		return wmi2String(getAsString("ScreenSaverExecutable"));
	}

	public string ScreenSaverSecure()
	{
		return wmi2String(getAsBoolean("ScreenSaverSecure"));
	}

	public string ScreenSaverTimeout()
	{
		return wmi2String(getAsUint32("ScreenSaverTimeout"));
	}

	public string SettingID()
	{
		return wmi2String(getAsString("SettingID"));
	}

	public string Wallpaper()
	{
		return wmi2String(getAsString("Wallpaper"));
	}

	public string WallpaperStretched()
	{
		return wmi2String(getAsBoolean("WallpaperStretched"));
	}

public override Hashtable ToList()
{
		// Clearing first keeps entries from an earlier call out of this snapshot. Each setting is
		// then stored under its WMI property name.
		mapObjects.Clear();
addToHashtable("BorderWidth", BorderWidth());
addToHashtable("Caption", Caption());
addToHashtable("CoolSwitch", CoolSwitch());
addToHashtable("CursorBlinkRate", CursorBlinkRate());
addToHashtable("Description", Description());
addToHashtable("DragFullWindows", DragFullWindows());
addToHashtable("GridGranularity", GridGranularity());
addToHashtable("IconSpacing", IconSpacing());
addToHashtable("IconTitleFaceName", IconTitleFaceName());
addToHashtable("IconTitleSize", IconTitleSize());
addToHashtable("IconTitleWrap", IconTitleWrap());
addToHashtable("Name", Name());
addToHashtable("Pattern", Pattern());
addToHashtable("ScreenSaverActive", ScreenSaverActive());
addToHashtable("ScreenSaverExecutable", ScreenSaverExecutable());
addToHashtable("ScreenSaverSecure", ScreenSaverSecure());
addToHashtable("ScreenSaverTimeout", ScreenSaverTimeout());
addToHashtable("SettingID", SettingID());
addToHashtable("Wallpaper", Wallpaper());
addToHashtable("WallpaperStretched", WallpaperStretched());
// This returns the shared field, not a copy, so the next ToList call clears the table a caller is
// still holding.
return mapObjects;
 
}

public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
    {
        
        string line = "L{0}";

        // The post-increment gives each ready object the current count as its key and advances it.
        // For example, a count of 0 gives "L0" and leaves count at 1.
        line = string.Format(line,count++);
        addMoToMapLine(line, obj.NewObject);

    }
}

}
