/*
 * Reads Win32_PrinterConfiguration instances through the inherited WMIBase helpers and gives each
 * property back as display text, along with a description of it. The constructor fills eight
 * tables that turn numeric codes into labels, fills one table of property descriptions, and
 * records the short class name. getAllProperties passes the full WMI class name and the host
 * addresses for a computer to getInfo. Each accessor reads one property by name with a typed
 * getter and formats it: coded properties go through map2String with the table getMap picks, and
 * the rest go through wmi2String. ToList collects every accessor's text under its property name,
 * and MontaMapObjects files each object an asynchronous query delivers under a running line key.
 */
using System;
using System.Collections;
using System.Management;

// https://msdn.microsoft.com/pt-br/library/aa394363

namespace WmiWin32Class
{
    /// <summary>
    /// mapObjects, count and win32ClassName are used here but declared in WMIBase, as are the typed
    /// getters, wmi2String, map2String and addToHashtable.
    /// </summary>
    public class PrinterConfiguration : WMIBase
    {
        /// <summary>
        /// These are the code-to-label tables, one per coded property, keyed by boxed int values
        /// such as 1 or 2. A Hashtable compares keys with Equals, so int 1, uint 1 and the string
        /// "1" are three different keys, and a lookup must use the same key type to hit an entry.
        /// Only the predefined codes are present, so a driver-defined DitherType such as 6 finds no
        /// entry.
        /// </summary>
        private Hashtable mapColor = new Hashtable();
        private Hashtable mapDitherType = new Hashtable();
        private Hashtable mapICMIntent = new Hashtable();
        private Hashtable mapICMMethod = new Hashtable();
        private Hashtable mapMediaType = new Hashtable();
        private Hashtable mapOrientation = new Hashtable();
        private Hashtable mapPrintQuality = new Hashtable();
        private Hashtable mapTTOption = new Hashtable();
        /// <summary>
        /// Maps each property name to its description text for getComment. It has an entry for
        /// every name ToList writes, so getComment works for each key of the ToList result.
        /// </summary>
        private Hashtable mapComments = new Hashtable();
        /// <summary>
        /// The tables are filled first, so getComment and the coded accessors work right after
        /// construction. win32ClassName gets the name without the Win32_ prefix, while
        /// getAllProperties passes the full name to getInfo.
        /// </summary>
        public PrinterConfiguration()
        {
            initializeMaps();
            win32ClassName = "PrinterConfiguration";
        }

        /// <summary>
        /// sComputer is passed on unchecked, so an empty or null name reaches getHostAddresses as
        /// given.
        /// </summary>
        public override void getAllProperties(String sComputer)
        {
            this.getInfo("Win32_PrinterConfiguration", getHostAddresses(sComputer));
        }

        /// <summary>
        /// Looks up a description by its exact, case-sensitive name. For a missing name such as
        /// "color" or "Status", the Hashtable indexer yields null and ToString throws
        /// NullReferenceException. A null key throws ArgumentNullException.
        /// </summary>
        public override string getComment(String key)
        {
            return this.mapComments[key].ToString();
        }

        /// <summary>
        /// The switch matches names exactly and case-sensitively. Any name not listed, including
        /// description-only names such as "Copies", returns null rather than throwing.
        /// </summary>
        private Hashtable getMap(String typeWmi)
        {
            switch (typeWmi)
            {
                case "Color": return mapColor;
                case "DitherType": return mapDitherType;
                case "ICMIntent": return mapICMIntent;
                case "ICMMethod": return mapICMMethod;
                case "MediaType": return mapMediaType;
                case "Orientation": return mapOrientation;
                case "PrintQuality": return mapPrintQuality;
                case "TTOption": return mapTTOption;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Indexer assignment adds or overwrites, so calling this a second time rewrites the same
        /// entries instead of throwing on a duplicate key as Hashtable.Add would.
        /// </summary>
        public void initializeMaps()
        {
			mapColor[1] = "Monochrome";
			mapColor[2] = "Color";

			mapDitherType[1] = "No Dithering";
			mapDitherType[2] = "Coarse Brush";
			mapDitherType[3] = "Fine Brush";
			mapDitherType[4] = "Line Art";
			mapDitherType[5] = "Grayscale";

			mapICMIntent[1] = "Saturation";
			mapICMIntent[2] = "Contrast";
			mapICMIntent[3] = "Exact Color";

			mapICMMethod[1] = "Disabled";
			mapICMMethod[2] = "Windows";
			mapICMMethod[3] = "Device Driver";
			mapICMMethod[4] = "Device";

			mapMediaType[1] = "Standard";
			mapMediaType[2] = "Transparency";
			mapMediaType[3] = "Glossy";

			mapOrientation[1] = "Portrait";
			mapOrientation[2] = "Landscape";

			// This is the only table keyed by strings, and by negative numbers, -1 to -4. A
			// positive reading such as 600 has no entry here.
			mapPrintQuality["-1"] = "Draft";
			mapPrintQuality["-2"] = "Low";
			mapPrintQuality["-3"] = "Medium";
			mapPrintQuality["-4"] = "High";

			// These labels are whole sentences, so TTOption can return much longer text than the
			// other coded accessors.
			mapTTOption[1] = "Prints TrueType fonts as graphics. This is the default action for dot-matrix printers.";
			mapTTOption[2] = "Downloads TrueType fonts as soft fonts. This is the default action for printers that use the Printer Control Language (PCL).";
			mapTTOption[3] = "Substitutes device fonts for TrueType fonts. This is the default action for PostScript printers.";

            // Keys must match the name literals in the accessors and in ToList. A property added
            // without an entry here makes getComment throw for that key.
            mapComments["BitsPerPel"] = "Number of bits used to represent the color in this configuration (the bits per pixel). This property is obsolete. Instead, use   properties in the Win32_VideoController , Win32_DesktopMonitor , or CIM_VideoControllerResolution classes to determine how color is represented.";
            mapComments["Caption"] = "Short description of the CIM_Setting object. This property is inherited from CIM_Setting";
            mapComments["Collate"] = "If TRUE , the pages that are printed should be collated. To collate is to print out the entire document before printing the next copy, as opposed to printing out each page of the document the required number of times. This property is ignored unless the printer driver indicates support for collation.";
            mapComments["Color"] = "Color of the document. Some color printers have the capability to print using true black instead of a combination of cyan, magenta, and yellow (CMY). This usually creates darker and sharper text for documents. This option is only useful for color printers that support true black printing.";
            mapComments["Copies"] = "Number of copies to be printed. The printer driver must support printing multi-page copies. Example: 2";
            mapComments["Description"] = "Description of the CIM_Setting object. This property is inherited from CIM_Setting";
            mapComments["DeviceName"] = "Friendly name of the printer. This name is unique to the type of printer and may be truncated because of the limitations of the string from which it is derived. Example: \"PCL/HP LaserJet\"";
            mapComments["DisplayFlags"] = "Indicates whether the display device is color or monochrome and whether the type of scanning is noninterlaced or interlaced. This property is obsolete. Instead, use display properties such as the DisplayType property of the Win32_DesktopMonitor class or the ScanMode property of the Win32_VideoConfiguration class.";
            mapComments["DisplayFrequency"] = "Displays the vertical refresh rate. The refresh rate for a monitor is the number of times the screen is redrawn per second (frequency).  This property is obsolete. Instead, use properties in the Win32_VideoController , Win32_DesktopMonitor , or CIM_VideoControllerResolution class.";
            mapComments["DitherType"] = "Dither type of the printer. This property can assume predefined values of 1 to 5, or driver-defined values from 6 to 256. Line art dithering is a special dithering method that produces well defined borders between black, white, and gray scalings. It is not suitable for images that include continuous graduations in intensity and hue, such as scanned photographs.";
            mapComments["DriverVersion"] = "Version number of the Windows-based printer driver. The version numbers are created and maintained by the driver manufacturer.";
            mapComments["Duplex"] = "If TRUE , printing is done on both sides. If FALSE , printing is done on only one side of the media.";
            mapComments["FormName"] = "Not supported.";
            mapComments["HorizontalResolution"] = "(dots per inch) Print resolution in dots per inch along the x-axis (width) of the print job (similar to the obsolete XResolution property). This value is only set when the PrintQuality property of this class is positive.";
            mapComments["ICMIntent"] = "Specific value of one of the three possible color matching methods (called intents) that should be used by default. ICM applications establish intents by using the ICM functions. This property can assume predefined values of 1 to 3, or driver-defined values from 4 to 256. Non-ICM applications can use this value to determine how the printer handles color printing jobs.";
            mapComments["ICMMethod"] = "How ICM is handled. For a non-ICM application, this property determines if ICM is enabled or disabled. For ICM applications, the system examines this property to determine which part of the computer system handles ICM support.";
            mapComments["LogPixels"] = "Number of pixels per logical inch.  This obsolete property is valid only with devices that work with pixels, which excludes devices such as printers.  There is no replacement value that applies to printers.";
            mapComments["MediaType"] = "Type of media on which the printer prints. The property can be set to a predefined value or a driver-defined value greater than or equal to 256.";
            mapComments["Name"] = "Name of the printer with which this configuration is associated. This value matches the Name property of the associated Win32_Printer instance.";
            mapComments["Orientation"] = "Printing orientation of the paper.";
            mapComments["PaperLength"] = "(Tenths of a millimeter) Length of the paper. Example: 2794";
            mapComments["PaperSize"] = "Size of the paper. The possible sizes are found in the PaperSizesSupported property of the associated Win32_Printer class. Example: \"A4 or Letter\".";
            mapComments["PaperWidth"] = "(Tenths of a millimeter) Width of the paper. Example: 2159";
            mapComments["PelsHeight"] = "This property is not supported.";
            mapComments["PelsWidth"] = "This property is not supported.";
            mapComments["PrintQuality"] = "One of four quality levels of the print job. If a positive value is specified, the quality is measured in dots per inch.";
            mapComments["Scale"] = "Factor by which the printed output is to be scaled. For example, a scale of 75 reduces the print output to 3/4 its original height and width.";
            mapComments["SettingID"] = "Identifier by which the CIM_Setting object is known. This property is inherited from CIM_Setting";
            mapComments["SpecificationVersion"] = "Version number of the initialization data for the device associated with the Windows-based printer.";
            mapComments["TTOption"] = "Indicates how TrueType fonts should be printed.";
            mapComments["VerticalResolution"] = "(dots per inch) Print resolution along the y-axis (height) of the print job (similar to the obsolete YResolution property). This value is only set when the PrintQuality property of this class is positive.";
            mapComments["XResolution"] = "This property is obsolete. Use the HorizontalResolution property instead.";
		}

        // Public methods
        public string BitsPerPel() { return this.wmi2String(this.getAsUint32("BitsPerPel")); }
        /// <summary>
        /// Plain properties are read with the getter for their type (string here, uint32 for most
        /// numbers, Boolean for Collate and Duplex) and formatted by wmi2String. The literal is the
        /// only place the WMI property name is given, so it must match exactly.
        /// </summary>
        public string Caption() { return this.wmi2String(this.getAsString("Caption")); }
        public string Collate() { return this.wmi2String(this.getAsBoolean("Collate")); }
        /// <summary>
        /// Color, DitherType, ICMIntent, ICMMethod, MediaType, Orientation, PrintQuality and
        /// TTOption are formatted by map2String instead, each paired with the table getMap returns
        /// for the same name.
        /// </summary>
        public string Color() { return this.map2String(this.getAsUint32("Color"), getMap("Color")); }
        public string Copies() { return this.wmi2String(this.getAsUint32("Copies")); }
        public string Description() { return this.wmi2String(this.getAsString("Description")); }
        public string DeviceName() { return this.wmi2String(this.getAsString("DeviceName")); }
        public string DisplayFlags() { return this.wmi2String(this.getAsUint32("DisplayFlags")); }
        public string DisplayFrequency() { return this.wmi2String(this.getAsUint32("DisplayFrequency")); }
        /// <summary>
        /// A driver-defined code read here, such as 7, is not among the five keys of mapDitherType.
        /// </summary>
        public string DitherType() { return this.map2String(this.getAsUint32("DitherType"), getMap("DitherType")); }
        public string DriverVersion() { return this.wmi2String(this.getAsUint32("DriverVersion")); }
        public string Duplex() { return this.wmi2String(this.getAsBoolean("Duplex")); }
        public string FormName() { return this.wmi2String(this.getAsString("FormName")); }
        public string HorizontalResolution() { return this.wmi2String(this.getAsUint32("HorizontalResolution")); }
        public string ICMIntent() { return this.map2String(this.getAsUint32("ICMIntent"), getMap("ICMIntent")); }
        public string ICMMethod() { return this.map2String(this.getAsUint32("ICMMethod"), getMap("ICMMethod")); }
        public string LogPixels() { return this.wmi2String(this.getAsUint32("LogPixels")); }
        public string MediaType() { return this.map2String(this.getAsUint32("MediaType"), getMap("MediaType")); }
        public string Name() { return this.wmi2String(this.getAsString("Name")); }
        public string Orientation() { return this.map2String(this.getAsUint32("Orientation"), getMap("Orientation")); }
        public string PaperLength() { return this.wmi2String(this.getAsUint32("PaperLength")); }
        /// <summary>
        /// PaperSize is read as a string, unlike the uint32 PaperLength and PaperWidth beside it.
        /// </summary>
        public string PaperSize() { return this.wmi2String(this.getAsString("PaperSize")); }
        public string PaperWidth() { return this.wmi2String(this.getAsUint32("PaperWidth")); }
        public string PelsHeight() { return this.wmi2String(this.getAsUint32("PelsHeight")); }
        public string PelsWidth() { return this.wmi2String(this.getAsUint32("PelsWidth")); }
        /// <summary>
        /// The value is read as an unsigned 32-bit number, so -3 arrives as 4294967293; map2String
        /// finds it under the string key "-3".
        /// </summary>
        public string PrintQuality() { return this.map2String(this.getAsUint32("PrintQuality"), getMap("PrintQuality")); }
        public string Scale() { return this.wmi2String(this.getAsUint32("Scale")); }
        public string SettingID() { return this.wmi2String(this.getAsString("SettingID")); }
        public string SpecificationVersion() { return this.wmi2String(this.getAsUint32("SpecificationVersion")); }
        public string TTOption() { return this.map2String(this.getAsUint32("TTOption"),getMap("TTOption")); }
        public string VerticalResolution() { return this.wmi2String(this.getAsUint32("VerticalResolution")); }
        public string XResolution() { return this.wmi2String(this.getAsUint32("XResolution")); }
        // MontaMapObjects
        public override Hashtable ToList()
        {
            // mapObjects is emptied first, so the table returned holds only this pass's entries.
            // Every accessor is then called once, so an exception from any read ends the whole
            // call. A Hashtable keeps no insertion order, so enumerating the result does not
            // follow the order of these calls.
            mapObjects.Clear();
			addToHashtable("BitsPerPel",BitsPerPel());
			addToHashtable("Caption",Caption());
			addToHashtable("Collate",Collate());
			addToHashtable("Color",Color());
			addToHashtable("Copies",Copies());
			addToHashtable("Description",Description());
			addToHashtable("DeviceName",DeviceName());
			addToHashtable("DisplayFlags",DisplayFlags());
			addToHashtable("DisplayFrequency",DisplayFrequency());
			addToHashtable("DitherType",DitherType());
			addToHashtable("DriverVersion",DriverVersion());
			addToHashtable("Duplex",Duplex());
			addToHashtable("FormName",FormName());
			addToHashtable("HorizontalResolution",HorizontalResolution());
			addToHashtable("ICMIntent",ICMIntent());
			addToHashtable("ICMMethod",ICMMethod());
			addToHashtable("LogPixels",LogPixels());
			addToHashtable("MediaType",MediaType());
			addToHashtable("Name",Name());
			addToHashtable("Orientation",Orientation());
			addToHashtable("PaperLength",PaperLength());
			addToHashtable("PaperSize",PaperSize());
			addToHashtable("PaperWidth",PaperWidth());
			addToHashtable("PelsHeight",PelsHeight());
			addToHashtable("PelsWidth",PelsWidth());
			addToHashtable("PrintQuality",PrintQuality());
			addToHashtable("Scale",Scale());
			addToHashtable("SettingID",SettingID());
			addToHashtable("SpecificationVersion",SpecificationVersion());
			addToHashtable("TTOption",TTOption());
			addToHashtable("VerticalResolution",VerticalResolution());
			addToHashtable("XResolution",XResolution());
            // The table itself is returned, not a copy, so the next ToList clears what an earlier
            // caller still holds.
            return mapObjects;
        }
        /// <summary>
        /// The handler matches the System.Management ObjectReady signature. Each delivered
        /// NewObject is filed under "L" plus the running count: with count at 0, the first object
        /// becomes "L0" and the next "L1".
        /// </summary>
        public override void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {
            // count is read, then incremented, and is never reset here, so keys keep growing
            // across queries on the same instance.
            string idx = string.Format("L{0}", count++);
            addMoToMapLine(idx, obj.NewObject);
		}
    }
}
