/*
 * Reads the Win32_Printer class through WMI for a named computer and turns each printer property
 * into display text, with a help text for each property name. A new Printer fills its nineteen
 * Hashtables in the constructor. getAllProperties then queries the class through the base class,
 * and each public getter reads one property with a base helper and formats it. Getters for coded
 * numbers also pass the matching table from getMap. ToList calls all getters in one fixed order
 * and gathers their results under the property names, and MontaMapObjects hands each delivered
 * object to addMoToMapLine under a rising L-numbered key.
 */
using System;
using System.Collections;
using System.Management;

namespace WmiWin32Class
{
    /// <summary>
    /// Reads one WMI Win32_Printer instance and exposes each of its properties as a readable
    /// string. Coded properties are translated through the lookup tables below, and every property
    /// name also has a help text in mapComments.
    /// </summary>
    public class Printer : WMIBase
    {
        #region Métodos especiais

        /// <summary>
        /// Queries the Win32_Printer class on the given computer. The property getters below read
        /// from what this query loads, so call this first.
        /// </summary>
        public override void getAllProperties(string sComputer)
        {
            // The WMI class name is a fixed string. The computer name goes through
            // getHostAddresses first, and getInfo receives that call's result, not sComputer
            // itself. Nothing here checks for an empty or null computer name before passing it on.
            getInfo("Win32_Printer", getHostAddresses(sComputer));
        }

        /// <summary>
        /// The key must be one of the property names filled into mapComments. For any other name
        /// the Hashtable indexer returns null, and calling ToString on it throws a
        /// NullReferenceException.
        /// </summary>
        public override string getComment(string key)
        {
            // Lookup is by exact string, because a Hashtable with its default comparer treats
            // "name" and "Name" as different keys. Only the capitalisation written in
            // initializeMaps matches. For example, getComment("Name") returns "Name of the
            // printer.", while getComment("name") finds nothing.
            return mapComments[key].ToString();
        }

        /// <summary>
        /// Picks the code table for a property name. Any name not listed here returns
        /// default(Hashtable), which is null, so a new coded property needs a case here as well as
        /// a filled table.
        /// </summary>
        Hashtable getMap(string typeWmi)
        {
            // A switch on a string compares the whole value ordinally, so case and spelling must
            // match a label exactly. A null typeWmi matches no label and falls to default, like
            // any unlisted name. There are eighteen cases, one per code table; mapComments is not
            // reachable here and is read only in getComment.
            switch (typeWmi)
            {
                // Each case returns the field with the same name plus a map prefix. Each getter
                // passes its own property name, so the getter, its case and its table field all
                // use one spelling.
                case "Attributes":
                    // Attributes is the one case whose table is keyed by bit values. Its getter
                    // hands this table to flags2String, while every other case here goes to
                    // map2String.
                    return mapAttributes;
                case "Availability":
                    return mapAvailability;
                case "Capabilities":
                    return mapCapabilities;
                case "ConfigManagerErrorCode":
                    return mapConfigManagerErrorCode;
                // Capabilities, CurrentCapabilities and DefaultCapabilities resolve to three
                // separate Hashtable objects with identical contents. An edit to one table does
                // not reach the other two.
                case "CurrentCapabilities":
                    return mapCurrentCapabilities;
                // The three language properties also have three separate tables with the same
                // fifty entries. CurrentLanguage and DefaultLanguage read a single value, while
                // LanguagesSupported reads an array.
                case "CurrentLanguage":
                    return mapCurrentLanguage;
                case "DefaultCapabilities":
                    return mapDefaultCapabilities;
                case "DefaultLanguage":
                    return mapDefaultLanguage;
                case "DetectedErrorState":
                    return mapDetectedErrorState;
                case "ExtendedDetectedErrorState":
                    return mapExtendedDetectedErrorState;
                case "ExtendedPrinterStatus":
                    return mapExtendedPrinterStatus;
                case "LanguagesSupported":
                    return mapLanguagesSupported;
                case "MarkingTechnology":
                    return mapMarkingTechnology;
                case "PaperSizesSupported":
                    return mapPaperSizesSupported;
                case "PowerManagementCapabilities":
                    return mapPowerManagementCapabilities;
                // PrinterState and PrinterStatus must stay on different tables. Code 4 is Paper
                // Jam in mapPrinterState but Printing in mapPrinterStatus, so pointing one getter
                // at the other's case gives a plausible but wrong text.
                case "PrinterState":
                    return mapPrinterState;
                case "PrinterStatus":
                    return mapPrinterStatus;
                case "StatusInfo":
                    return mapStatusInfo;
                // None of the getters in this class passes an unlisted name, so this branch is
                // reached only by a new caller or a misspelled property name.
                default:
                    break;
            }
            return default(Hashtable);
        }

        /// <summary>
        /// Fills every code table and the help texts. The constructor calls it before anything
        /// else. Calling it again only rewrites the same keys with the same values, so the tables
        /// do not grow.
        /// </summary>
        public void initializeMaps()
        {
            // Montando o mapAttributes
            mapAttributes[1] = "QueuedPrint jobs are buffered and queued.";
            // The keys are int literals, so every table below stores boxed Int32 keys. Hashtable
            // matches keys with Object.Equals, and a boxed UInt16 or UInt32 never equals a boxed
            // Int32 holding the same number. A lookup finds an entry only with an Int32 key or a
            // key converted to Int32 first. The Attributes keys are the single bits 1 to 8192,
            // each twice the one before.
            mapAttributes[2] = "DirectDocument to  be sent directly to the printer. This value is used if print jobs are not queued correctly.";
            mapAttributes[4] = "DefaultDefault printer on a  computer.";
            mapAttributes[8] = "SharedAvailable as a shared network resource.";
            // Bit 16 (Network) and bit 64 (Local) are meant to be read together. When both are
            // set, the printer is a network printer.
            mapAttributes[16] = "NetworkAttached to a   network. If both Local and Network bits are set, this indicates a network printer.";
            // A real Attributes value holds several of these bits at once. For example, 4 + 8 + 64
            // = 76 carries Default, Shared and Local, but 76 itself is not a key. The value must
            // be split bit by bit rather than looked up whole.
            mapAttributes[32] = "HiddenHidden from some users on the network.";
            mapAttributes[64] = "LocalDirectly connected to a  computer. If both Local and Network bits are set, this indicates a network printer.";
            mapAttributes[128] = "EnableDevQEnable the queue on the printer if available.";
            mapAttributes[256] = "KeepPrintedJobsSpooler should not delete documents after they are printed.";
            mapAttributes[512] = "DoCompleteFirstStart jobs that are finished spooling first.";
            mapAttributes[1024] = "WorkOfflineQueue print jobs when  a printer is not available.";
            mapAttributes[2048] = "EnableBIDIEnable bidirectional printing.";
            mapAttributes[4096] = "Allow only raw data type jobs to be spooled.";
            // 8192 is the highest bit with an entry. Any set bit above it, such as 16384, has no
            // text in this table, and neither does a value of 0, since no bit is set.
            mapAttributes[8192] = "PublishedPublished in the network directory service.";

            // Montando o mapAvailability
            mapAvailability[1] = "Other";
            // Availability codes start at 1, so a value of 0 has no entry here, unlike
            // mapCapabilities, which starts at 0. The seventeen keys run from 1 to 17 without
            // gaps.
            mapAvailability[2] = "Unknown";
            mapAvailability[3] = "Running or Full Power";
            mapAvailability[4] = "Warning";
            mapAvailability[5] = "In Test";
            mapAvailability[6] = "Not Applicable";
            mapAvailability[7] = "Power Off";
            mapAvailability[8] = "Off Line";
            mapAvailability[9] = "Off Duty";
            mapAvailability[10] = "Degraded";
            mapAvailability[11] = "Not Installed";
            mapAvailability[12] = "Install Error";
            mapAvailability[13] = "Power Save - UnknownThe device is known to be in a power save mode, but its exact status is unknown.";
            mapAvailability[14] = "Power Save - Low Power ModeThe device is in a power save state but is still functioning, and may exhibit degraded performance.";
            mapAvailability[15] = "Power Save - StandbyThe device is not functioning, but could be brought to full power quickly.";
            mapAvailability[16] = "Power Cycle";
            mapAvailability[17] = "Power Save - WarningThe device is in a warning state, though also in a power save mode.";

            // Montando o mapCapabilities
            mapCapabilities[0] = "Unknown";
            // Capability codes run from 0 to 21 without gaps. The same twenty-two entries are
            // written again into mapCurrentCapabilities and mapDefaultCapabilities below, and each
            // copy is a separate object that must be edited on its own.
            mapCapabilities[1] = "Other";
            mapCapabilities[2] = "Color Printing";
            mapCapabilities[3] = "Duplex Printing";
            mapCapabilities[4] = "Copies";
            mapCapabilities[5] = "Collation";
            mapCapabilities[6] = "Stapling";
            mapCapabilities[7] = "Transparency Printing";
            mapCapabilities[8] = "Punch";
            mapCapabilities[9] = "Cover";
            mapCapabilities[10] = "Bind";
            mapCapabilities[11] = "Black and White Printing";
            mapCapabilities[12] = "One-Sided";
            mapCapabilities[13] = "Two-Sided Long Edge";
            mapCapabilities[14] = "Two-Sided Short Edge";
            mapCapabilities[15] = "Portrait";
            mapCapabilities[16] = "Landscape";
            mapCapabilities[17] = "Reverse Portrait";
            mapCapabilities[18] = "Reverse Landscape";
            mapCapabilities[19] = "Quality High";
            mapCapabilities[20] = "Quality Normal";
            mapCapabilities[21] = "Quality Low";

            // Montando o mapConfigManagerErrorCode
            mapConfigManagerErrorCode[0] = "Device is working properly.";
            // Configuration error codes run from 0 to 31 without gaps, and 0 is the code for a
            // working device. Codes 25 and 26 carry the same text, so the returned string alone
            // cannot tell those two apart.
            mapConfigManagerErrorCode[1] = "Device is not configured correctly.";
            mapConfigManagerErrorCode[2] = "Windows cannot load the driver for this device.";
            mapConfigManagerErrorCode[3] = "Driver for this device might be corrupted, or the  system may be  low on memory or other resources.";
            mapConfigManagerErrorCode[4] = "Device is not working properly. One of its drivers or the  registry might be corrupted.";
            mapConfigManagerErrorCode[5] = "Driver for the device requires a resource that Windows cannot manage.";
            mapConfigManagerErrorCode[6] = "Boot configuration for the device conflicts with other devices.";
            mapConfigManagerErrorCode[7] = "Cannot filter.";
            mapConfigManagerErrorCode[8] = "Driver loader for the device is missing.";
            mapConfigManagerErrorCode[9] = "Device is not working properly.  The controlling firmware is incorrectly reporting the resources for the device.";
            mapConfigManagerErrorCode[10] = "Device cannot start.";
            mapConfigManagerErrorCode[11] = "Device failed.";
            mapConfigManagerErrorCode[12] = "Device cannot find enough free resources to use.";
            mapConfigManagerErrorCode[13] = "Windows cannot verify the device's resources.";
            mapConfigManagerErrorCode[14] = "Device cannot work properly until the computer is restarted.";
            mapConfigManagerErrorCode[15] = "Device is not working properly due to a possible re-enumeration problem.";
            mapConfigManagerErrorCode[16] = "Windows cannot identify all of the resources that the device uses.";
            mapConfigManagerErrorCode[17] = "Device is requesting  an unknown resource type.";
            mapConfigManagerErrorCode[18] = "Device drivers must be reinstalled.";
            mapConfigManagerErrorCode[19] = "Failure using the VxD loader.";
            mapConfigManagerErrorCode[20] = "Registry might be corrupted.";
            mapConfigManagerErrorCode[21] = "System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.";
            mapConfigManagerErrorCode[22] = "Device is disabled.";
            mapConfigManagerErrorCode[23] = "System failure. If changing the device driver is ineffective, see the hardware documentation.";
            mapConfigManagerErrorCode[24] = "Device is not present,  not working properly, or does not have all of its drivers installed.";
            mapConfigManagerErrorCode[25] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[26] = "Windows is still setting up the device.";
            mapConfigManagerErrorCode[27] = "Device does not have a valid log configuration.";
            mapConfigManagerErrorCode[28] = "Device drivers   are not installed.";
            mapConfigManagerErrorCode[29] = "Device is disabled.  The device firmware   did not provide  the required resources.";
            mapConfigManagerErrorCode[30] = "Device is using an IRQ resource that another device is using.";
            mapConfigManagerErrorCode[31] = "Device is not working properly.  Windows cannot load the  required device drivers.";

            // Montando o mapCurrentCapabilities
            mapCurrentCapabilities[0] = "Unknown";
            // Same keys and texts as mapCapabilities. CurrentCapabilities() looks up this copy, so
            // a change made only in mapCapabilities does not show up in its output.
            mapCurrentCapabilities[1] = "Other";
            mapCurrentCapabilities[2] = "Color Printing";
            mapCurrentCapabilities[3] = "Duplex Printing";
            mapCurrentCapabilities[4] = "Copies";
            mapCurrentCapabilities[5] = "Collation";
            mapCurrentCapabilities[6] = "Stapling";
            mapCurrentCapabilities[7] = "Transparency Printing";
            mapCurrentCapabilities[8] = "Punch";
            mapCurrentCapabilities[9] = "Cover";
            mapCurrentCapabilities[10] = "Bind";
            mapCurrentCapabilities[11] = "Black and White Printing";
            mapCurrentCapabilities[12] = "One-Sided";
            mapCurrentCapabilities[13] = "Two-Sided Long Edge";
            mapCurrentCapabilities[14] = "Two-Sided Short Edge";
            mapCurrentCapabilities[15] = "Portrait";
            mapCurrentCapabilities[16] = "Landscape";
            mapCurrentCapabilities[17] = "Reverse Portrait";
            mapCurrentCapabilities[18] = "Reverse Landscape";
            mapCurrentCapabilities[19] = "Quality High";
            mapCurrentCapabilities[20] = "Quality Normal";
            mapCurrentCapabilities[21] = "Quality Low";

            // Montando o mapCurrentLanguage
            mapCurrentLanguage[1] = "Other";
            // Language codes run from 1 to 50 without gaps. Code 47 is MIME, the value that the
            // help texts for CurrentMimeType, DefaultMimeType and MimeTypesSupported refer to.
            // Renumbering these entries would make those help texts point at a different language.
            mapCurrentLanguage[2] = "Unknown";
            mapCurrentLanguage[3] = "PCL";
            mapCurrentLanguage[4] = "HPGL";
            mapCurrentLanguage[5] = "PJL";
            mapCurrentLanguage[6] = "PS";
            mapCurrentLanguage[7] = "PSPrinter";
            mapCurrentLanguage[8] = "IPDS";
            mapCurrentLanguage[9] = "PPDS";
            mapCurrentLanguage[10] = "EscapeP";
            mapCurrentLanguage[11] = "Epson";
            mapCurrentLanguage[12] = "DDIF";
            mapCurrentLanguage[13] = "Interpress";
            mapCurrentLanguage[14] = "ISO6429";
            mapCurrentLanguage[15] = "LineData";
            mapCurrentLanguage[16] = "DODCA";
            mapCurrentLanguage[17] = "REGIS";
            mapCurrentLanguage[18] = "SCS";
            mapCurrentLanguage[19] = "SPDL";
            mapCurrentLanguage[20] = "TEK4014";
            mapCurrentLanguage[21] = "PDS";
            mapCurrentLanguage[22] = "IGP";
            mapCurrentLanguage[23] = "CodeV";
            mapCurrentLanguage[24] = "DSCDSE";
            mapCurrentLanguage[25] = "WPS";
            mapCurrentLanguage[26] = "LN03";
            mapCurrentLanguage[27] = "CCITT";
            mapCurrentLanguage[28] = "QUIC";
            mapCurrentLanguage[29] = "CPAP";
            mapCurrentLanguage[30] = "DecPPL";
            mapCurrentLanguage[31] = "SimpleText";
            mapCurrentLanguage[32] = "NPAP";
            mapCurrentLanguage[33] = "DOC";
            mapCurrentLanguage[34] = "imPress";
            mapCurrentLanguage[35] = "Pinwriter";
            mapCurrentLanguage[36] = "NPDL";
            mapCurrentLanguage[37] = "NEC201PL";
            mapCurrentLanguage[38] = "Automatic";
            mapCurrentLanguage[39] = "Pages";
            mapCurrentLanguage[40] = "LIPS";
            mapCurrentLanguage[41] = "TIFF";
            mapCurrentLanguage[42] = "Diagnostic";
            mapCurrentLanguage[43] = "CaPSL";
            mapCurrentLanguage[44] = "EXCL";
            mapCurrentLanguage[45] = "LCDS";
            mapCurrentLanguage[46] = "XES";
            mapCurrentLanguage[47] = "MIME";
            mapCurrentLanguage[48] = "XPS";
            mapCurrentLanguage[49] = "HPGL2";
            mapCurrentLanguage[50] = "PCLXL";

            // Montando o mapDefaultCapabilities
            mapDefaultCapabilities[0] = "Unknown";
            // A third copy of the capability list, read only by DefaultCapabilities(). It must
            // keep the same numbering as mapCapabilities, or the same code would read differently
            // in the two getters.
            mapDefaultCapabilities[1] = "Other";
            mapDefaultCapabilities[2] = "Color Printing";
            mapDefaultCapabilities[3] = "Duplex Printing";
            mapDefaultCapabilities[4] = "Copies";
            mapDefaultCapabilities[5] = "Collation";
            mapDefaultCapabilities[6] = "Stapling";
            mapDefaultCapabilities[7] = "Transparency Printing";
            mapDefaultCapabilities[8] = "Punch";
            mapDefaultCapabilities[9] = "Cover";
            mapDefaultCapabilities[10] = "Bind";
            mapDefaultCapabilities[11] = "Black and White Printing";
            mapDefaultCapabilities[12] = "One-Sided";
            mapDefaultCapabilities[13] = "Two-Sided Long Edge";
            mapDefaultCapabilities[14] = "Two-Sided Short Edge";
            mapDefaultCapabilities[15] = "Portrait";
            mapDefaultCapabilities[16] = "Landscape";
            mapDefaultCapabilities[17] = "Reverse Portrait";
            mapDefaultCapabilities[18] = "Reverse Landscape";
            mapDefaultCapabilities[19] = "Quality High";
            mapDefaultCapabilities[20] = "Quality Normal";
            mapDefaultCapabilities[21] = "Quality Low";

            // Montando o mapDefaultLanguage
            mapDefaultLanguage[1] = "Other";
            // Same fifty entries as mapCurrentLanguage and mapLanguagesSupported, held in a table
            // of its own and read only by DefaultLanguage().
            mapDefaultLanguage[2] = "Unknown";
            mapDefaultLanguage[3] = "PCL";
            mapDefaultLanguage[4] = "HPGL";
            mapDefaultLanguage[5] = "PJL";
            mapDefaultLanguage[6] = "PS";
            mapDefaultLanguage[7] = "PSPrinter";
            mapDefaultLanguage[8] = "IPDS";
            mapDefaultLanguage[9] = "PPDS";
            mapDefaultLanguage[10] = "EscapeP";
            mapDefaultLanguage[11] = "Epson";
            mapDefaultLanguage[12] = "DDIF";
            mapDefaultLanguage[13] = "Interpress";
            mapDefaultLanguage[14] = "ISO6429";
            mapDefaultLanguage[15] = "LineData";
            mapDefaultLanguage[16] = "DODCA";
            mapDefaultLanguage[17] = "REGIS";
            mapDefaultLanguage[18] = "SCS";
            mapDefaultLanguage[19] = "SPDL";
            mapDefaultLanguage[20] = "TEK4014";
            mapDefaultLanguage[21] = "PDS";
            mapDefaultLanguage[22] = "IGP";
            mapDefaultLanguage[23] = "CodeV";
            mapDefaultLanguage[24] = "DSCDSE";
            mapDefaultLanguage[25] = "WPS";
            mapDefaultLanguage[26] = "LN03";
            mapDefaultLanguage[27] = "CCITT";
            mapDefaultLanguage[28] = "QUIC";
            mapDefaultLanguage[29] = "CPAP";
            mapDefaultLanguage[30] = "DecPPL";
            mapDefaultLanguage[31] = "SimpleText";
            mapDefaultLanguage[32] = "NPAP";
            mapDefaultLanguage[33] = "DOC";
            mapDefaultLanguage[34] = "imPress";
            mapDefaultLanguage[35] = "Pinwriter";
            mapDefaultLanguage[36] = "NPDL";
            mapDefaultLanguage[37] = "NEC201PL";
            mapDefaultLanguage[38] = "Automatic";
            mapDefaultLanguage[39] = "Pages";
            mapDefaultLanguage[40] = "LIPS";
            mapDefaultLanguage[41] = "TIFF";
            mapDefaultLanguage[42] = "Diagnostic";
            mapDefaultLanguage[43] = "CaPSL";
            mapDefaultLanguage[44] = "EXCL";
            mapDefaultLanguage[45] = "LCDS";
            mapDefaultLanguage[46] = "XES";
            mapDefaultLanguage[47] = "MIME";
            mapDefaultLanguage[48] = "XPS";
            mapDefaultLanguage[49] = "HPGL2";
            mapDefaultLanguage[50] = "PCLXL";

            // Montando o mapDetectedErrorState
            mapDetectedErrorState[0] = "Unknown";
            // DetectedErrorState has codes 0 to 11. The extended table below reuses most names but
            // not their numbers: here 9 is Offline and 10 is Service Requested, while there 9 is
            // Service Requested and Offline has no code. The two tables therefore cannot share one
            // map.
            mapDetectedErrorState[1] = "Other";
            mapDetectedErrorState[2] = "No Error";
            mapDetectedErrorState[3] = "Low Paper";
            mapDetectedErrorState[4] = "No Paper";
            mapDetectedErrorState[5] = "Low Toner";
            mapDetectedErrorState[6] = "No Toner";
            mapDetectedErrorState[7] = "Door Open";
            mapDetectedErrorState[8] = "Jammed";
            mapDetectedErrorState[9] = "Offline";
            mapDetectedErrorState[10] = "Service Requested";
            mapDetectedErrorState[11] = "Output Bin Full";

            // Montando o mapExtendedDetectedErrorState
            mapExtendedDetectedErrorState[0] = "Unknown";
            // Codes 0 to 15. Up to 8, the numbers agree with mapDetectedErrorState. From 9 on they
            // shift as noted there, and codes 11 to 15 have no counterpart in the shorter table.
            mapExtendedDetectedErrorState[1] = "Other";
            mapExtendedDetectedErrorState[2] = "No Error";
            mapExtendedDetectedErrorState[3] = "Low Paper";
            mapExtendedDetectedErrorState[4] = "No Paper";
            mapExtendedDetectedErrorState[5] = "Low Toner";
            mapExtendedDetectedErrorState[6] = "No Toner";
            mapExtendedDetectedErrorState[7] = "Door Open";
            mapExtendedDetectedErrorState[8] = "Jammed";
            mapExtendedDetectedErrorState[9] = "Service Requested";
            mapExtendedDetectedErrorState[10] = "Output Bin Full";
            mapExtendedDetectedErrorState[11] = "Paper Problem";
            mapExtendedDetectedErrorState[12] = "Cannot Print Page";
            mapExtendedDetectedErrorState[13] = "User Intervention Required";
            mapExtendedDetectedErrorState[14] = "Out of Memory";
            mapExtendedDetectedErrorState[15] = "Server Unknown";

            // Montando o mapExtendedPrinterStatus
            mapExtendedPrinterStatus[1] = "Other";
            // Extended status runs from 1 to 18. Codes 1 to 7 carry the same meanings as
            // mapPrinterStatus, and 8 to 18 go beyond it. A value above 7 looked up in the
            // PrinterStatus table would find no entry.
            mapExtendedPrinterStatus[2] = "Unknown";
            mapExtendedPrinterStatus[3] = "Idle";
            mapExtendedPrinterStatus[4] = "Printing";
            mapExtendedPrinterStatus[5] = "Warming Up";
            mapExtendedPrinterStatus[6] = "Stopped Printing";
            mapExtendedPrinterStatus[7] = "Offline";
            mapExtendedPrinterStatus[8] = "Paused";
            mapExtendedPrinterStatus[9] = "Error";
            mapExtendedPrinterStatus[10] = "Busy";
            mapExtendedPrinterStatus[11] = "Not Available";
            mapExtendedPrinterStatus[12] = "Waiting";
            mapExtendedPrinterStatus[13] = "Processing";
            mapExtendedPrinterStatus[14] = "Initialization";
            mapExtendedPrinterStatus[15] = "Power Save";
            mapExtendedPrinterStatus[16] = "Pending Deletion";
            mapExtendedPrinterStatus[17] = "I/O Active";
            mapExtendedPrinterStatus[18] = "Manual Feed";

            // Montando o mapLanguagesSupported
            mapLanguagesSupported[1] = "Other";
            // The fifty language entries again, read by LanguagesSupported(). That getter passes
            // an array of codes against this table rather than a single code.
            mapLanguagesSupported[2] = "Unknown";
            mapLanguagesSupported[3] = "PCL";
            mapLanguagesSupported[4] = "HPGL";
            mapLanguagesSupported[5] = "PJL";
            mapLanguagesSupported[6] = "PS";
            mapLanguagesSupported[7] = "PSPrinter";
            mapLanguagesSupported[8] = "IPDS";
            mapLanguagesSupported[9] = "PPDS";
            mapLanguagesSupported[10] = "EscapeP";
            mapLanguagesSupported[11] = "Epson";
            mapLanguagesSupported[12] = "DDIF";
            mapLanguagesSupported[13] = "Interpress";
            mapLanguagesSupported[14] = "ISO6429";
            mapLanguagesSupported[15] = "LineData";
            mapLanguagesSupported[16] = "DODCA";
            mapLanguagesSupported[17] = "REGIS";
            mapLanguagesSupported[18] = "SCS";
            mapLanguagesSupported[19] = "SPDL";
            mapLanguagesSupported[20] = "TEK4014";
            mapLanguagesSupported[21] = "PDS";
            mapLanguagesSupported[22] = "IGP";
            mapLanguagesSupported[23] = "CodeV";
            mapLanguagesSupported[24] = "DSCDSE";
            mapLanguagesSupported[25] = "WPS";
            mapLanguagesSupported[26] = "LN03";
            mapLanguagesSupported[27] = "CCITT";
            mapLanguagesSupported[28] = "QUIC";
            mapLanguagesSupported[29] = "CPAP";
            mapLanguagesSupported[30] = "DecPPL";
            mapLanguagesSupported[31] = "SimpleText";
            mapLanguagesSupported[32] = "NPAP";
            mapLanguagesSupported[33] = "DOC";
            mapLanguagesSupported[34] = "imPress";
            mapLanguagesSupported[35] = "Pinwriter";
            mapLanguagesSupported[36] = "NPDL";
            mapLanguagesSupported[37] = "NEC201PL";
            mapLanguagesSupported[38] = "Automatic";
            mapLanguagesSupported[39] = "Pages";
            mapLanguagesSupported[40] = "LIPS";
            mapLanguagesSupported[41] = "TIFF";
            mapLanguagesSupported[42] = "Diagnostic";
            mapLanguagesSupported[43] = "CaPSL";
            mapLanguagesSupported[44] = "EXCL";
            mapLanguagesSupported[45] = "LCDS";
            mapLanguagesSupported[46] = "XES";
            mapLanguagesSupported[47] = "MIME";
            mapLanguagesSupported[48] = "XPS";
            mapLanguagesSupported[49] = "HPGL2";
            mapLanguagesSupported[50] = "PCLXL";

            // Montando o mapMarkingTechnology
            mapMarkingTechnology[1] = "Other";
            // Marking technology codes run from 1 to 27, with no entry for 0.
            mapMarkingTechnology[2] = "Unknown";
            mapMarkingTechnology[3] = "Electrophotographic LED";
            mapMarkingTechnology[4] = "Electrophotographic Laser";
            mapMarkingTechnology[5] = "Electrophotographic Other";
            mapMarkingTechnology[6] = "Impact Moving Head Dot Matrix 9pin";
            mapMarkingTechnology[7] = "Impact Moving Head Dot Matrix 24pin";
            mapMarkingTechnology[8] = "Impact Moving Head Dot Matrix Other";
            mapMarkingTechnology[9] = "Impact Moving Head Fully Formed";
            mapMarkingTechnology[10] = "Impact Band";
            mapMarkingTechnology[11] = "Impact Other";
            mapMarkingTechnology[12] = "Inkjet Aqueous";
            mapMarkingTechnology[13] = "Inkjet Solid";
            mapMarkingTechnology[14] = "Inkjet Other";
            mapMarkingTechnology[15] = "Pen";
            mapMarkingTechnology[16] = "Thermal Transfer";
            mapMarkingTechnology[17] = "Thermal Sensitive";
            mapMarkingTechnology[18] = "Thermal Diffusion";
            mapMarkingTechnology[19] = "Thermal Other";
            mapMarkingTechnology[20] = "Electroerosion";
            mapMarkingTechnology[21] = "Electrostatic";
            mapMarkingTechnology[22] = "Photographic Microfiche";
            mapMarkingTechnology[23] = "Photographic Imagesetter";
            mapMarkingTechnology[24] = "Photographic Other";
            mapMarkingTechnology[25] = "Ion Deposition";
            mapMarkingTechnology[26] = "eBeam";
            mapMarkingTechnology[27] = "Typesetter";

            // Montando o mapPaperSizesSupported
            mapPaperSizesSupported[0] = "Unknown";
            // Paper size codes run from 0 to 59 without gaps, sixty entries in all. For example,
            // code 22 gives A4.
            mapPaperSizesSupported[1] = "Other";
            mapPaperSizesSupported[2] = "A";
            mapPaperSizesSupported[3] = "B";
            mapPaperSizesSupported[4] = "C";
            mapPaperSizesSupported[5] = "D";
            mapPaperSizesSupported[6] = "E";
            mapPaperSizesSupported[7] = "Letter";
            mapPaperSizesSupported[8] = "Legal";
            mapPaperSizesSupported[9] = "NA-10x13-Envelope";
            mapPaperSizesSupported[10] = "NA-9x12-Envelope";
            mapPaperSizesSupported[11] = "NA-Number-10-Envelope";
            mapPaperSizesSupported[12] = "NA-7x9-Envelope";
            mapPaperSizesSupported[13] = "NA-9x11-Envelope";
            mapPaperSizesSupported[14] = "NA-10x14-Envelope";
            mapPaperSizesSupported[15] = "NA-Number-9-Envelope";
            mapPaperSizesSupported[16] = "NA-6x9-Envelope";
            mapPaperSizesSupported[17] = "NA-10x15-Envelope";
            mapPaperSizesSupported[18] = "A0";
            mapPaperSizesSupported[19] = "A1";
            mapPaperSizesSupported[20] = "A2";
            mapPaperSizesSupported[21] = "A3";
            mapPaperSizesSupported[22] = "A4";
            mapPaperSizesSupported[23] = "A5";
            mapPaperSizesSupported[24] = "A6";
            mapPaperSizesSupported[25] = "A7";
            mapPaperSizesSupported[26] = "A8";
            mapPaperSizesSupported[27] = "A9A10";
            mapPaperSizesSupported[28] = "B0";
            mapPaperSizesSupported[29] = "B1";
            mapPaperSizesSupported[30] = "B2";
            mapPaperSizesSupported[31] = "B3";
            mapPaperSizesSupported[32] = "B4";
            mapPaperSizesSupported[33] = "B5";
            mapPaperSizesSupported[34] = "B6";
            mapPaperSizesSupported[35] = "B7";
            mapPaperSizesSupported[36] = "B8";
            mapPaperSizesSupported[37] = "B9";
            mapPaperSizesSupported[38] = "B10";
            mapPaperSizesSupported[39] = "C0";
            mapPaperSizesSupported[40] = "C1";
            mapPaperSizesSupported[41] = "C2";
            mapPaperSizesSupported[42] = "C3";
            mapPaperSizesSupported[43] = "C4";
            mapPaperSizesSupported[44] = "C5";
            mapPaperSizesSupported[45] = "C6";
            mapPaperSizesSupported[46] = "C7";
            mapPaperSizesSupported[47] = "C8";
            mapPaperSizesSupported[48] = "ISO-Designated";
            mapPaperSizesSupported[49] = "JIS B0";
            mapPaperSizesSupported[50] = "JIS B1";
            mapPaperSizesSupported[51] = "JIS B2";
            mapPaperSizesSupported[52] = "JIS B3";
            mapPaperSizesSupported[53] = "JIS B4";
            mapPaperSizesSupported[54] = "JIS B5";
            mapPaperSizesSupported[55] = "JIS B6";
            mapPaperSizesSupported[56] = "JIS B7";
            mapPaperSizesSupported[57] = "JIS B8";
            mapPaperSizesSupported[58] = "JIS B9";
            mapPaperSizesSupported[59] = "JIS B10";

            // Montando o mapPowerManagementCapabilities
            mapPowerManagementCapabilities[0] = "Unknown";
            // Power management codes run from 0 to 7. Entries 6 and 7 mention a PowerState
            // parameter set to 5. That 5 is an argument to the SetPowerState method, not a key of
            // this table, where 5 means Power State Settable.
            mapPowerManagementCapabilities[1] = "Not Supported";
            mapPowerManagementCapabilities[2] = "Disabled";
            mapPowerManagementCapabilities[3] = "EnabledThe power management features are currently enabled, but the exact feature set is unknown or the information is unavailable.";
            mapPowerManagementCapabilities[4] = "Power Saving Modes Entered AutomaticallyThe device can change its power state based on usage or other criteria.";
            mapPowerManagementCapabilities[5] = "Power State SettableThe SetPowerState method is supported. This method is found on the parent CIM_LogicalDevice class and can be implemented. For more information, see Designing Managed Object Format (MOF) Classes";
            mapPowerManagementCapabilities[6] = "Power Cycling SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle).";
            mapPowerManagementCapabilities[7] = "Timed Power-On SupportedThe SetPowerState method can be invoked with the PowerState parameter set to 5 (Power Cycle) and Time set to a specific date and time, or interval, for power-on.";

            // Montando o mapPrinterState
            mapPrinterState[1] = "Paused";
            // PrinterState codes run from 1 to 25, with no entry for 0. The help text for
            // PrinterState marks the property obsolete in favour of PrinterStatus, but the table
            // and its getter are still filled and used.
            mapPrinterState[2] = "Error";
            mapPrinterState[3] = "Pending Deletion";
            mapPrinterState[4] = "Paper Jam";
            mapPrinterState[5] = "Paper Out";
            mapPrinterState[6] = "Manual Feed";
            mapPrinterState[7] = "Paper Problem";
            mapPrinterState[8] = "Offline";
            mapPrinterState[9] = "I/O Active";
            mapPrinterState[10] = "Busy";
            mapPrinterState[11] = "Printing";
            mapPrinterState[12] = "Output Bin Full";
            mapPrinterState[13] = "Not Available";
            mapPrinterState[14] = "Waiting";
            mapPrinterState[15] = "Processing";
            mapPrinterState[16] = "Initialization";
            mapPrinterState[17] = "Warming Up";
            mapPrinterState[18] = "Toner Low";
            mapPrinterState[19] = "No Toner";
            mapPrinterState[20] = "Page Punt";
            mapPrinterState[21] = "User Intervention Required";
            mapPrinterState[22] = "Out of Memory";
            mapPrinterState[23] = "Door Open";
            mapPrinterState[24] = "Server_Unknown";
            mapPrinterState[25] = "Power Save";

            // Montando o mapPrinterStatus
            mapPrinterStatus[1] = "Other";
            // PrinterStatus has only seven codes, 1 to 7. mapExtendedPrinterStatus holds the
            // longer list that shares these first seven meanings.
            mapPrinterStatus[2] = "Unknown";
            mapPrinterStatus[3] = "Idle";
            mapPrinterStatus[4] = "Printing";
            mapPrinterStatus[5] = "Warming Up";
            mapPrinterStatus[6] = "Stopped printing";
            mapPrinterStatus[7] = "Offline";

            // Montando o mapStatusInfo
            mapStatusInfo[1] = "Other";
            // StatusInfo codes run from 1 to 5. The StatusInfo help text names 5 as the value for
            // a device where the property does not apply.
            mapStatusInfo[2] = "Unknown";
            mapStatusInfo[3] = "Enabled";
            mapStatusInfo[4] = "Disabled";
            mapStatusInfo[5] = "Not Applicable";

            // Montando o mapComments
            mapComments["Attributes"] = "Bitmap of attributes for a Windows-based printing device.";
            // Help texts use property-name strings as keys, not numbers. There are eighty-five of
            // them, the same names in the same order as the keys ToList writes. A new getter added
            // to ToList needs an entry here with identical spelling.
            mapComments["Availability"] = "Availability and status of the device.  Inherited from CIM_LogicalDevice";
            mapComments["AvailableJobSheets"] = "Array of all  the job sheets available on a  printer. Can also be used to describe the banner that a printer might provide at the beginning of each job, or other user-specified options. This property is inherited from CIM_Printer";
            mapComments["AveragePagesPerMinute"] = "Printing rate, in average number of pages per minute,  that a  printer  can produce output.";
            mapComments["Capabilities"] = "Array of printer capabilities. This property is inherited from CIM_Printer";
            mapComments["CapabilityDescriptions"] = "Array of free-form strings that provide  detailed explanations for  the printer features indicated in the Capabilities array. Each  entry of this array is related to an  entry in the Capabilities array that is located in  the same index. This property is inherited from CIM_Printer";
            mapComments["Caption"] = "Short description  of an  object—a one-line string. This property is inherited from CIM_ManagedSystemElement";
            mapComments["CharSetsSupported"] = "Array of available character sets for  output. Strings provided in this property must  conform to the semantics and syntax specified by section 4.1.2 (\"Charset parameters\") in RFC 2046 (MIME Part 2) and contained in the IANA character-set registry. Examples include, UTF-8, us-ASCII, and iso-8859-1. This property is inherited from CIM_Printer";
            // The key "Comment" is the WMI property named Comment, not the getComment method, so
            // getComment("Comment") returns this text.
            mapComments["Comment"] = "Comment for a print queue. Example: Color printer";
            mapComments["ConfigManagerErrorCode"] = "Win32 Configuration Manager error code.";
            mapComments["ConfigManagerUserConfig"] = "If TRUE , the device is using a user-defined configuration. This property is inherited from CIM_LogicalDevice";
            mapComments["CreationClassName"] = "Name of the first concrete class to appear in the inheritance chain used to create  an instance. When used with  other key properties of the class, the property allows all instances of this class and its subclasses to be identified uniquely. This property is inherited from CIM_LogicalDevice";
            mapComments["CurrentCapabilities"] = "Array of printer capabilities that are  being used currently. An entry in this property must also be listed in the Capabilities array. This property is inherited from CIM_Printer";
            mapComments["CurrentCharSet"] = "The character set currently  used for output. Strings provided in this property must conform to the semantics and syntax specified by section 4.1.2 (\"Charset parameters\") in RFC 2046 (MIME Part 2) and contained in the IANA character-set registry. Examples include, utf-8, us-ASCII, and iso-8859-1. This property is inherited from CIM_Printer";
            mapComments["CurrentLanguage"] = "Printer language currently  used. The language used must  be listed in the LanguagesSupported property. This property is inherited from CIM_Printer";
            mapComments["CurrentMimeType"] = "MIME type currently  being used if the CurrentLanguage is a MIME type (value = 47). This property is inherited from CIM_Printer";
            mapComments["CurrentNaturalLanguage"] = "Language that  the printer is using for management currently. The language listed here must also be listed in the NaturalLanguagesSupported property. This property is inherited from CIM_Printer";
            mapComments["CurrentPaperType"] = "Type of paper the printer is  using. Must be expressed in the form specified by the ISO/IEC\u00A010175 Document Printing Application  (DPA), which is summarized in Appendix\u00A0C of RFC\u00A01759 (Printer\u00A0MIB). This property is inherited from CIM_Printer";
            mapComments["Default"] = "If TRUE , the printer is the default printer.";
            mapComments["DefaultCapabilities"] = "Array of the printer capabilities  used by default. Each entry in the DefaultCapabilities array must also be listed in the Capabilities array. This property is inherited from CIM_Printer";
            mapComments["DefaultCopies"] = "Number of copies produced for one  job—unless otherwise specified. This property is inherited from CIM_Printer";
            mapComments["DefaultLanguage"] = "Default printer language. The language listed here must also be listed in the LanguagesSupported property. This property is inherited from CIM_Printer";
            mapComments["DefaultMimeType"] = "MIME type currently being used, if the DefaultLanguage value is a MIME type (value = 47). This property is inherited from CIM_Printer";
            mapComments["DefaultNumberUp"] = "Number of print-stream pages that the printer renders on one  media sheet—unless a job specifies otherwise. This property is inherited from CIM_Printer";
            mapComments["DefaultPaperType"] = "Paper type that the printer uses—unless a print job specifies a different paper  type. The string must be expressed in the form specified by ISO/IEC\u00A01017 Document Printing Application (DPA),  which is summarized in Appendix\u00A0C of RFC\u00A01759 (Printer MIB). This property is inherited from CIM_Printer";
            mapComments["DefaultPriority"] = "Default priority value assigned to each print job.";
            mapComments["Description"] = "Description of an object. This property is inherited from CIM_ManagedSystemElement";
            mapComments["DetectedErrorState"] = "Printer error information. This property is inherited from CIM_Printer";
            mapComments["DeviceID"] = "Unique identifier of the printer  on a  system. This property is inherited from CIM_LogicalDevice";
            mapComments["Direct"] = "If TRUE , the print job is  sent directly to the printer. If FALSE , the print job is  spooled.";
            mapComments["DoCompleteFirst"] = "If TRUE , the printer starts  jobs that are finished spooling. If FALSE , the printer starts jobs in the order that the jobs are  received.";
            mapComments["DriverName"] = "Name of the Windows printer driver. Example: Windows Fax Driver";
            mapComments["EnableBIDI"] = "If TRUE , the printer can  print bidirectionally.";
            mapComments["EnableDevQueryPrint"] = "If TRUE , the printer holds documents in the queue when document and printer setups do not match.";
            mapComments["ErrorCleared"] = "If TRUE , the error reported in LastErrorCode has been cleared. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorDescription"] = "Information  about the error recorded in LastErrorCode , and information about corrective actions  that can be taken. This property is inherited from CIM_LogicalDevice";
            mapComments["ErrorInformation"] = "Array of supplemental information for the current error state indicated in DetectedErrorState . This property is inherited from CIM_Printer";
            mapComments["ExtendedDetectedErrorState"] = "Reports standard error information. Additional information should be recorded in DetectedErrorState Values are:";
            mapComments["ExtendedPrinterStatus"] = "Status information for a printer that is different from information specified in the Availability property.";
            mapComments["Hidden"] = "If TRUE , the printer is hidden from network users.";
            mapComments["HorizontalResolution"] = "Horizontal  resolution of the printer—in pixels per inch. This property is inherited from CIM_Printer";
            mapComments["InstallDate"] = "Date and time an object was installed. The object may be installed without a value being written to this property.  This property is inherited from CIM_ManagedSystemElement";
            mapComments["JobCountSinceLastReset"] = "Number of print jobs since the printer was last reset. This property is inherited from CIM_Printer";
            mapComments["KeepPrintedJobs"] = "If TRUE , the print spooler does  not delete the completed jobs.";
            mapComments["LanguagesSupported"] = "Array of the print languages natively supported. This property is inherited from CIM_Printer";
            mapComments["LastErrorCode"] = "Last error code that  the logical device reports. This property is inherited from CIM_LogicalDevice";
            mapComments["Local"] = "If TRUE , the printer is not attached to a network. If both the Local and Network properties are set to TRUE , then the printer is a network printer.";
            mapComments["Location"] = "Physical location of the printer. Example: Bldg. 38, Room 1164";
            mapComments["MarkingTechnology"] = "Marking technology the printer uses. This property is inherited from CIM_Printer";
            mapComments["MaxCopies"] = "Maximum number of copies the printer can  produce for one  job. This property is inherited from CIM_Printer";
            mapComments["MaxNumberUp"] = "Maximum number of print-stream pages the printer can  render on  one  media sheet, such as paper. This property is inherited from CIM_Printer";
            // This help text gives the size in kilobytes and says 0 means no limit.
            // MaxSizeSupported below follows the unit by multiplying by 1024, and it passes 0 on
            // like any other value.
            mapComments["MaxSizeSupported"] = "Largest job as a byte stream, in kilobytes, that the printer can  accept. A value of 0 (zero) indicates that no limit is  set. This property is inherited from CIM_Printer";
            mapComments["MimeTypesSupported"] = "Array of detailed MIME-type explanations  that  the printer supports. If data is provided, then the value 47 (\"MIME\") must be included in the LanguagesSupported property. This property is inherited from CIM_Printer";
            mapComments["Name"] = "Name of the printer.";
            mapComments["NaturalLanguagesSupported"] = "Array of languages supported for strings that the printer uses for output of management information. Must conform to RFC\u00A01766 . For example, \"en\" is used for English. This property is inherited from CIM_Printer";
            mapComments["Network"] = "If TRUE , the printer is a network printer. If both the Local and Network properties are set to TRUE , then the printer is a network printer.";
            mapComments["PaperSizesSupported"] = "Array of the paper  types that the printer supports. This property is inherited from CIM_Printer";
            mapComments["PaperTypesAvailable"] = "Array of  paper types that are currently available on the printer. Each string must be expressed in the format specified by ISO/IEC\u00A010175 Document Printing Application (DPA),  which is summarized in Appendix\u00A0C of RFC\u00A01759 (Printer MIB). Any paper size  identified in this property must also appear in the PaperSizesSupported property. This property is inherited from CIM_Printer Example: iso-a4-colored";
            mapComments["Parameters"] = "Optional parameters for the print processor. Example: Copies=2";
            mapComments["PNPDeviceID"] = "Windows Plug and Play device identifier of the logical device. This property is inherited from CIM_LogicalDevice Example: *PNP030b";
            mapComments["PortName"] = "Port that is  used to transmit data to a printer. If a printer is connected to more than one port, the names of each port are separated by commas. Example: LPT1:, LPT2:, LPT3:";
            mapComments["PowerManagementCapabilities"] = "Array of the specific power-related capabilities of a logical device. This property is inherited from CIM_LogicalDevice";
            mapComments["PowerManagementSupported"] = "If TRUE , the power of the device can be managed, which means that it can be put into suspend mode. The property does not indicate that power management features are  enabled, only that the logical device is capable of power management. This property is inherited from CIM_LogicalDevice";
            mapComments["PrinterPaperNames"] = "Array of paper sizes supported by the printer. The printer-specified names are used to represent supported paper sizes. Example: B5 (JIS)";
            // The help text for PrinterState points readers to PrinterStatus instead. Both getters
            // are still kept and both appear in ToList.
            mapComments["PrinterState"] = "One of the possible states relating to this printer. This property is obsolete. In place of this property,  use PrinterStatus";
            mapComments["PrinterStatus"] = "Status information for a printer  that is different from information  specified in the logical device Availability property. This property is inherited from CIM_Printer";
            mapComments["PrintJobDataType"] = "Data type of a print job waiting for  the Windows-based printing device.";
            mapComments["PrintProcessor"] = "Name of the print spooler that handles print jobs. Example: SPOOLSS.DLL";
            mapComments["Priority"] = "Priority of the printer. Jobs on a higher priority printer are scheduled first.";
            mapComments["Published"] = "If TRUE , the printer is published in the network directory service.";
            mapComments["Queued"] = "If TRUE , the printer buffers and queues print jobs.";
            mapComments["RawOnly"] = "If TRUE , the printer accepts only raw data to be spooled.";
            mapComments["SeparatorFile"] = "Name of the file used to create a separator page. This page is used to separate print jobs sent to the printer.";
            // The help text says a null ServerName means local control. The ServerName getter does
            // not act on that; it only formats what it reads.
            mapComments["ServerName"] = "Name of the server that controls  the printer. If this string is NULL , the printer is controlled locally.";
            mapComments["Shared"] = "If TRUE , the printer is available as a shared network resource.";
            // Each pair of backslashes in the C# literal becomes one backslash in the text, so the
            // example shows two leading backslashes and one between server and printer.
            mapComments["ShareName"] = "Share name of the Windows-based printing device. Example: \\\\PRINTSERVER1\\PRINTER2";
            mapComments["SpoolEnabled"] = "This property is obsolete; do not use. If TRUE , spooling is enabled for  printer.";
            mapComments["StartTime"] = "Date and time that  a  printer can  start to print a job—if the printer is limited to print at specific times. This value is expressed as the time elapsed since  12:00 AM GMT (Greenwich Mean Time).";
            mapComments["Status"] = "Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses include: \"OK\", \"Degraded\", and \"Pred Fail\" (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Nonoperational statuses include: \"Error\", \"Starting\", \"Stopping\", and \"Service\". The latter, \"Service\", could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither \"OK\" nor in one of the other states. This property is inherited from CIM_ManagedSystemElement Values are: \"OK\" \"Error\" \"Degraded\" \"Unknown\" \"Pred Fail\" \"Starting\" \"Stopping\" \"Service\" \"Stressed\" \"NonRecover\" \"No Contact\" \"Lost Comm\"";
            mapComments["StatusInfo"] = "State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemCreationClassName"] = "Value of the scoping computer's CreationClassName property. This property is inherited from CIM_LogicalDevice";
            mapComments["SystemName"] = "Name of the scoping system. This property is inherited from CIM_LogicalDevice";
            mapComments["TimeOfLastReset"] = "Date and time the  printer was last reset. This property is inherited from CIM_Printer";
            mapComments["UntilTime"] = "Date and time that a  printer can print the last  job—if the printer is  limited to print  at specific  times. This value is expressed as  the time elapsed since  12:00 AM GMT (Greenwich Mean Time).";
            mapComments["VerticalResolution"] = "Vertical resolution, in pixels-per-inch,  of the printer. This property is inherited from CIM_Printer";
        }

        /// <summary>
        /// Instance field initializers run before the constructor body, so each Printer gets its
        /// own empty tables before initializeMaps fills them. Two Printer objects never share a
        /// table.
        /// </summary>
        private Hashtable mapAttributes = new Hashtable();
        private Hashtable mapAvailability = new Hashtable();
        private Hashtable mapCapabilities = new Hashtable();
        private Hashtable mapConfigManagerErrorCode = new Hashtable();
        /// <summary>
        /// All these tables are private and written only inside initializeMaps. getMap and
        /// getComment are their only readers in this class.
        /// </summary>
        private Hashtable mapCurrentCapabilities = new Hashtable();
        private Hashtable mapCurrentLanguage = new Hashtable();
        private Hashtable mapDefaultCapabilities = new Hashtable();
        private Hashtable mapDefaultLanguage = new Hashtable();
        private Hashtable mapDetectedErrorState = new Hashtable();
        private Hashtable mapExtendedDetectedErrorState = new Hashtable();
        private Hashtable mapExtendedPrinterStatus = new Hashtable();
        private Hashtable mapLanguagesSupported = new Hashtable();
        private Hashtable mapMarkingTechnology = new Hashtable();
        private Hashtable mapPaperSizesSupported = new Hashtable();
        private Hashtable mapPowerManagementCapabilities = new Hashtable();
        private Hashtable mapPrinterState = new Hashtable();
        private Hashtable mapPrinterStatus = new Hashtable();
        private Hashtable mapStatusInfo = new Hashtable();
        /// <summary>
        /// mapComments is the one table keyed by strings. The other eighteen use int keys.
        /// </summary>
        private Hashtable mapComments = new Hashtable();

        #endregion
        // Construtor
        public Printer() {
            // The maps are created by their field initializers, so they already exist when this
            // call fills them.
            initializeMaps();
            // Set after the tables are filled. "Printer" is a separate value from the
            // "Win32_Printer" string that getAllProperties passes to getInfo.
            win32ClassName = "Printer";
        }

        #region Funções públicas, todas String getPROPERTIES()
        public string Attributes()
        {
            // Attributes is the only bitmap property. It is read as 32-bit and each bit that is set
            // is looked up in the bit-keyed table.
            return flags2String(getAsUint32("Attributes"), getMap("Attributes"));
        }
        /// <summary>
        /// A single code read as Uint16 and paired with mapAvailability. That table has no key 0,
        /// so a returned 0 has no matching text there.
        /// </summary>
        public string Availability()
        {
            return map2String(getAsUint16("Availability"), getMap("Availability"));
        }
        /// <summary>
        /// Free-text arrays have no code table, so they go straight to wmi2String.
        /// CapabilityDescriptions, CharSetsSupported, ErrorInformation, MimeTypesSupported,
        /// NaturalLanguagesSupported, PaperTypesAvailable and PrinterPaperNames follow the same
        /// shape.
        /// </summary>
        public string AvailableJobSheets()
        {
            return wmi2String(getAsArrayString("AvailableJobSheets"));
        }
        /// <summary>
        /// Plain numbers are read as Uint32 and formatted with no table. DefaultCopies,
        /// DefaultNumberUp, DefaultPriority, HorizontalResolution, JobCountSinceLastReset,
        /// LastErrorCode, MaxCopies, MaxNumberUp, Priority and VerticalResolution use the same
        /// pattern.
        /// </summary>
        public string AveragePagesPerMinute()
        {
            return wmi2String(getAsUint32("AveragePagesPerMinute"));
        }
        public string Capabilities()
        {
            // Array properties pass the whole array, together with the same table that the scalar
            // getters use.
            return map2String(getAsArrayUint16("Capabilities"), getMap("Capabilities"));
        }
        /// <summary>
        /// Its help text pairs each entry with the Capabilities entry at the same index. The two
        /// arrays are read and formatted independently, so nothing here keeps them aligned or
        /// checks their lengths.
        /// </summary>
        public string CapabilityDescriptions()
        {
            return wmi2String(getAsArrayString("CapabilityDescriptions"));
        }
        /// <summary>
        /// Text properties are read with getAsString and passed to wmi2String unchanged, with no
        /// table lookup.
        /// </summary>
        public string Caption()
        {
            return wmi2String(getAsString("Caption"));
        }
        public string CharSetsSupported()
        {
            return wmi2String(getAsArrayString("CharSetsSupported"));
        }
        public string Comment()
        {
            return wmi2String(getAsString("Comment"));
        }
        /// <summary>
        /// Read as Uint32 although every key in its table lies between 0 and 31. With PrinterState,
        /// it is one of the two map2String calls that pass a Uint32 instead of a Uint16.
        /// </summary>
        public string ConfigManagerErrorCode()
        {
            return map2String(getAsUint32("ConfigManagerErrorCode"), getMap("ConfigManagerErrorCode"));
        }
        /// <summary>
        /// Boolean properties go through getAsBoolean and wmi2String. The text they produce depends
        /// entirely on those base helpers.
        /// </summary>
        public string ConfigManagerUserConfig()
        {
            return wmi2String(getAsBoolean("ConfigManagerUserConfig"));
        }
        public string CreationClassName()
        {
            return wmi2String(getAsString("CreationClassName"));
        }
        /// <summary>
        /// The help text requires every entry here to appear in Capabilities as well. No such check
        /// is made; the array is formatted against its own copy of the table.
        /// </summary>
        public string CurrentCapabilities()
        {
            return map2String(getAsArrayUint16("CurrentCapabilities"), getMap("CurrentCapabilities"));
        }
        public string CurrentCharSet()
        {
            return wmi2String(getAsString("CurrentCharSet"));
        }
        /// <summary>
        /// A single Uint16 code looked up in the fifty-entry language table. Code 47, for example,
        /// gives MIME.
        /// </summary>
        public string CurrentLanguage()
        {
            return map2String(getAsUint16("CurrentLanguage"), getMap("CurrentLanguage"));
        }
        /// <summary>
        /// Its help text ties this value to CurrentLanguage being 47. The getter reads it
        /// regardless of CurrentLanguage and does not look at that property first.
        /// </summary>
        public string CurrentMimeType()
        {
            return wmi2String(getAsString("CurrentMimeType"));
        }
        public string CurrentNaturalLanguage()
        {
            return wmi2String(getAsString("CurrentNaturalLanguage"));
        }
        public string CurrentPaperType()
        {
            return wmi2String(getAsString("CurrentPaperType"));
        }
        /// <summary>
        /// Several booleans here repeat a bit of Attributes according to the table texts: Queued 1,
        /// Direct 2, Default 4, Shared 8, Network 16, Hidden 32, Local 64, KeepPrintedJobs 256,
        /// DoCompleteFirst 512, EnableBIDI 2048 and Published 8192. Each getter reads its own
        /// property, so the two forms are never compared.
        /// </summary>
        public string Default()
        {
            return wmi2String(getAsBoolean("Default"));
        }
        public string DefaultCapabilities()
        {
            // An array of capability codes looked up in mapDefaultCapabilities, the third copy of
            // the capability list.
            return map2String(getAsArrayUint16("DefaultCapabilities"), getMap("DefaultCapabilities"));
        }
        public string DefaultCopies()
        {
            return wmi2String(getAsUint32("DefaultCopies"));
        }
        public string DefaultLanguage()
        {
            // A single language code, read the same way as CurrentLanguage but against the
            // mapDefaultLanguage copy.
            return map2String(getAsUint16("DefaultLanguage"), getMap("DefaultLanguage"));
        }
        public string DefaultMimeType()
        {
            return wmi2String(getAsString("DefaultMimeType"));
        }
        public string DefaultNumberUp()
        {
            return wmi2String(getAsUint32("DefaultNumberUp"));
        }
        public string DefaultPaperType()
        {
            return wmi2String(getAsString("DefaultPaperType"));
        }
        public string DefaultPriority()
        {
            return wmi2String(getAsUint32("DefaultPriority"));
        }
        public string Description()
        {
            return wmi2String(getAsString("Description"));
        }
        /// <summary>
        /// Uses the short error table, so a stored 9 reads as Offline here.
        /// </summary>
        public string DetectedErrorState()
        {
            return map2String(getAsUint16("DetectedErrorState"), getMap("DetectedErrorState"));
        }
        public string DeviceID()
        {
            return wmi2String(getAsString("DeviceID"));
        }
        public string Direct()
        {
            return wmi2String(getAsBoolean("Direct"));
        }
        public string DoCompleteFirst()
        {
            return wmi2String(getAsBoolean("DoCompleteFirst"));
        }
        public string DriverName()
        {
            return wmi2String(getAsString("DriverName"));
        }
        public string EnableBIDI()
        {
            return wmi2String(getAsBoolean("EnableBIDI"));
        }
        public string EnableDevQueryPrint()
        {
            return wmi2String(getAsBoolean("EnableDevQueryPrint"));
        }
        public string ErrorCleared()
        {
            return wmi2String(getAsBoolean("ErrorCleared"));
        }
        public string ErrorDescription()
        {
            return wmi2String(getAsString("ErrorDescription"));
        }
        public string ErrorInformation()
        {
            return wmi2String(getAsArrayString("ErrorInformation"));
        }
        /// <summary>
        /// Uses the extended error table, where the same stored 9 reads as Service Requested. The
        /// two getters must not swap tables.
        /// </summary>
        public string ExtendedDetectedErrorState()
        {
            return map2String(getAsUint16("ExtendedDetectedErrorState"), getMap("ExtendedDetectedErrorState"));
        }
        public string ExtendedPrinterStatus()
        {
            return map2String(getAsUint16("ExtendedPrinterStatus"), getMap("ExtendedPrinterStatus"));
        }
        public string Hidden()
        {
            return wmi2String(getAsBoolean("Hidden"));
        }
        public string HorizontalResolution()
        {
            return wmi2String(getAsUint32("HorizontalResolution"));
        }
        /// <summary>
        /// Date values go through getAsDatetime. InstallDate, StartTime, TimeOfLastReset and
        /// UntilTime are the four properties read this way.
        /// </summary>
        public string InstallDate()
        {
            return wmi2String(getAsDatetime("InstallDate"));
        }
        public string JobCountSinceLastReset()
        {
            return wmi2String(getAsUint32("JobCountSinceLastReset"));
        }
        public string KeepPrintedJobs()
        {
            return wmi2String(getAsBoolean("KeepPrintedJobs"));
        }
        public string LanguagesSupported()
        {
            return map2String(getAsArrayUint16("LanguagesSupported"), getMap("LanguagesSupported"));
        }
        public string LastErrorCode()
        {
            return wmi2String(getAsUint32("LastErrorCode"));
        }
        /// <summary>
        /// Local and Network are two separate boolean reads. Their help texts say both TRUE means a
        /// network printer, but neither getter combines the two values.
        /// </summary>
        public string Local()
        {
            return wmi2String(getAsBoolean("Local"));
        }
        public string Location()
        {
            return wmi2String(getAsString("Location"));
        }
        /// <summary>
        /// A single Uint16 code from 1 to 27. No key 0 exists in its table.
        /// </summary>
        public string MarkingTechnology()
        {
            return map2String(getAsUint16("MarkingTechnology"), getMap("MarkingTechnology"));
        }
        public string MaxCopies()
        {
            return wmi2String(getAsUint32("MaxCopies"));
        }
        public string MaxNumberUp()
        {
            return wmi2String(getAsUint32("MaxNumberUp"));
        }
        /// <summary>
        /// Worked example: a stored 2048 is shown as 2048 followed by the kilobyte text, and
        /// getCapacidade receives 2048 × 1024 = 2097152. The cast comes before the multiplication,
        /// so the product is computed as ulong. For the largest 32-bit value, 4294967295, that
        /// gives 4398046510080.
        /// </summary>
        public string MaxSizeSupported()
        {
            // The property is read twice and the cast widens it from uint to ulong without loss;
            // getCapacidade takes bytes, so the kilobytes are multiplied by 1024.
            // The text is joined directly after the value, so any spacing between them comes only
            // from what wmi2String returns.
            return wmi2String(getAsUint32("MaxSizeSupported")) + "in kilobytes (" + getCapacidade((ulong)(getAsUint32("MaxSizeSupported")) * 1024) +")";
        }
        public string MimeTypesSupported()
        {
            return wmi2String(getAsArrayString("MimeTypesSupported"));
        }
        public string Name()
        {
            return wmi2String(getAsString("Name"));
        }
        public string NaturalLanguagesSupported()
        {
            return wmi2String(getAsArrayString("NaturalLanguagesSupported"));
        }
        public string Network()
        {
            return wmi2String(getAsBoolean("Network"));
        }
        /// <summary>
        /// An array of paper size codes resolved against the sixty-entry table. A printer that
        /// reports 7 and 22 lists Letter and A4.
        /// </summary>
        public string PaperSizesSupported()
        {
            return map2String(getAsArrayUint16("PaperSizesSupported"), getMap("PaperSizesSupported"));
        }
        public string PaperTypesAvailable()
        {
            return wmi2String(getAsArrayString("PaperTypesAvailable"));
        }
        public string Parameters()
        {
            return wmi2String(getAsString("Parameters"));
        }
        public string PNPDeviceID()
        {
            return wmi2String(getAsString("PNPDeviceID"));
        }
        public string PortName()
        {
            return wmi2String(getAsString("PortName"));
        }
        /// <summary>
        /// An array of power codes from 0 to 7, looked up in mapPowerManagementCapabilities.
        /// </summary>
        public string PowerManagementCapabilities()
        {
            return map2String(getAsArrayUint16("PowerManagementCapabilities"), getMap("PowerManagementCapabilities"));
        }
        public string PowerManagementSupported()
        {
            return wmi2String(getAsBoolean("PowerManagementSupported"));
        }
        public string PrinterPaperNames()
        {
            return wmi2String(getAsArrayString("PrinterPaperNames"));
        }
        public string PrinterState()
        {
            // Read as Uint32, matching how this getter has always been declared, while the other
            // state codes are read as Uint16.
            return map2String(getAsUint32("PrinterState"), getMap("PrinterState"));
        }
        /// <summary>
        /// Only codes 1 to 7 have text in this table. A status beyond that range is covered only by
        /// ExtendedPrinterStatus.
        /// </summary>
        public string PrinterStatus()
        {
            return map2String(getAsUint16("PrinterStatus"), getMap("PrinterStatus"));
        }
        public string PrintJobDataType()
        {
            return wmi2String(getAsString("PrintJobDataType"));
        }
        public string PrintProcessor()
        {
            return wmi2String(getAsString("PrintProcessor"));
        }
        public string Priority()
        {
            return wmi2String(getAsUint32("Priority"));
        }
        public string Published()
        {
            return wmi2String(getAsBoolean("Published"));
        }
        public string Queued()
        {
            return wmi2String(getAsBoolean("Queued"));
        }
        public string RawOnly()
        {
            return wmi2String(getAsBoolean("RawOnly"));
        }
        public string SeparatorFile()
        {
            return wmi2String(getAsString("SeparatorFile"));
        }
        public string ServerName()
        {
            return wmi2String(getAsString("ServerName"));
        }
        public string Shared()
        {
            return wmi2String(getAsBoolean("Shared"));
        }
        public string ShareName()
        {
            return wmi2String(getAsString("ShareName"));
        }
        /// <summary>
        /// Its help text marks this property obsolete, yet it is still read and included in ToList
        /// like the others.
        /// </summary>
        public string SpoolEnabled()
        {
            return wmi2String(getAsBoolean("SpoolEnabled"));
        }
        public string StartTime()
        {
            return wmi2String(getAsDatetime("StartTime"));
        }
        /// <summary>
        /// Status is a plain string, unlike StatusInfo just below, which is a numeric code resolved
        /// through mapStatusInfo.
        /// </summary>
        public string Status()
        {
            return wmi2String(getAsString("Status"));
        }
        /// <summary>
        /// A Uint16 code from 1 to 5. Its help text reserves 5 for a device where the property does
        /// not apply.
        /// </summary>
        public string StatusInfo()
        {
            return map2String(getAsUint16("StatusInfo"), getMap("StatusInfo"));
        }
        public string SystemCreationClassName()
        {
            return wmi2String(getAsString("SystemCreationClassName"));
        }
        public string SystemName()
        {
            return wmi2String(getAsString("SystemName"));
        }
        public string TimeOfLastReset()
        {
            return wmi2String(getAsDatetime("TimeOfLastReset"));
        }
        public string UntilTime()
        {
            return wmi2String(getAsDatetime("UntilTime"));
        }
        public string VerticalResolution()
        {
            return wmi2String(getAsUint32("VerticalResolution"));
        }
        /// <summary>
        /// Clears mapObjects first so that a repeated call does not keep entries from an earlier
        /// read. The returned table is the shared mapObjects instance, so the next call changes the
        /// table that an earlier caller holds.
        /// </summary>
        override public Hashtable ToList()
        {
            // Every add below calls a getter, and each getter reads what getAllProperties loaded.
            // The order of the adds is fixed and matches the order of the mapComments entries.
            mapObjects.Clear();
            // Each key matches the getter name and the mapComments key, so getComment can be used
            // directly on the keys of the returned table.
            addToHashtable("Attributes", Attributes());
            addToHashtable("Availability", Availability());
            addToHashtable("AvailableJobSheets", AvailableJobSheets());
            addToHashtable("AveragePagesPerMinute", AveragePagesPerMinute());
            addToHashtable("Capabilities", Capabilities());
            addToHashtable("CapabilityDescriptions", CapabilityDescriptions());
            addToHashtable("Caption", Caption());
            addToHashtable("CharSetsSupported", CharSetsSupported());
            addToHashtable("Comment", Comment());
            addToHashtable("ConfigManagerErrorCode", ConfigManagerErrorCode());
            addToHashtable("ConfigManagerUserConfig", ConfigManagerUserConfig());
            addToHashtable("CreationClassName", CreationClassName());
            addToHashtable("CurrentCapabilities", CurrentCapabilities());
            addToHashtable("CurrentCharSet", CurrentCharSet());
            addToHashtable("CurrentLanguage", CurrentLanguage());
            addToHashtable("CurrentMimeType", CurrentMimeType());
            addToHashtable("CurrentNaturalLanguage", CurrentNaturalLanguage());
            addToHashtable("CurrentPaperType", CurrentPaperType());
            addToHashtable("Default", Default());
            addToHashtable("DefaultCapabilities", DefaultCapabilities());
            addToHashtable("DefaultCopies", DefaultCopies());
            addToHashtable("DefaultLanguage", DefaultLanguage());
            addToHashtable("DefaultMimeType", DefaultMimeType());
            addToHashtable("DefaultNumberUp", DefaultNumberUp());
            addToHashtable("DefaultPaperType", DefaultPaperType());
            addToHashtable("DefaultPriority", DefaultPriority());
            addToHashtable("Description", Description());
            addToHashtable("DetectedErrorState", DetectedErrorState());
            addToHashtable("DeviceID", DeviceID());
            addToHashtable("Direct", Direct());
            addToHashtable("DoCompleteFirst", DoCompleteFirst());
            addToHashtable("DriverName", DriverName());
            addToHashtable("EnableBIDI", EnableBIDI());
            addToHashtable("EnableDevQueryPrint", EnableDevQueryPrint());
            addToHashtable("ErrorCleared", ErrorCleared());
            addToHashtable("ErrorDescription", ErrorDescription());
            addToHashtable("ErrorInformation", ErrorInformation());
            addToHashtable("ExtendedDetectedErrorState", ExtendedDetectedErrorState());
            addToHashtable("ExtendedPrinterStatus", ExtendedPrinterStatus());
            addToHashtable("Hidden", Hidden());
            addToHashtable("HorizontalResolution", HorizontalResolution());
            addToHashtable("InstallDate", InstallDate());
            addToHashtable("JobCountSinceLastReset", JobCountSinceLastReset());
            addToHashtable("KeepPrintedJobs", KeepPrintedJobs());
            addToHashtable("LanguagesSupported", LanguagesSupported());
            addToHashtable("LastErrorCode", LastErrorCode());
            addToHashtable("Local", Local());
            addToHashtable("Location", Location());
            addToHashtable("MarkingTechnology", MarkingTechnology());
            addToHashtable("MaxCopies", MaxCopies());
            addToHashtable("MaxNumberUp", MaxNumberUp());
            // This entry comes from two reads of the same property plus a getCapacidade call, so
            // its text has a different shape from the plain numeric entries around it.
            addToHashtable("MaxSizeSupported", MaxSizeSupported());
            addToHashtable("MimeTypesSupported", MimeTypesSupported());
            addToHashtable("Name", Name());
            addToHashtable("NaturalLanguagesSupported", NaturalLanguagesSupported());
            addToHashtable("Network", Network());
            addToHashtable("PaperSizesSupported", PaperSizesSupported());
            addToHashtable("PaperTypesAvailable", PaperTypesAvailable());
            addToHashtable("Parameters", Parameters());
            addToHashtable("PNPDeviceID", PNPDeviceID());
            addToHashtable("PortName", PortName());
            addToHashtable("PowerManagementCapabilities", PowerManagementCapabilities());
            addToHashtable("PowerManagementSupported", PowerManagementSupported());
            addToHashtable("PrinterPaperNames", PrinterPaperNames());
            // Both state properties are listed side by side, including PrinterState, which its
            // help text marks obsolete.
            addToHashtable("PrinterState", PrinterState());
            addToHashtable("PrinterStatus", PrinterStatus());
            addToHashtable("PrintJobDataType", PrintJobDataType());
            addToHashtable("PrintProcessor", PrintProcessor());
            addToHashtable("Priority", Priority());
            addToHashtable("Published", Published());
            addToHashtable("Queued", Queued());
            addToHashtable("RawOnly", RawOnly());
            addToHashtable("SeparatorFile", SeparatorFile());
            addToHashtable("ServerName", ServerName());
            addToHashtable("Shared", Shared());
            addToHashtable("ShareName", ShareName());
            addToHashtable("SpoolEnabled", SpoolEnabled());
            addToHashtable("StartTime", StartTime());
            addToHashtable("Status", Status());
            addToHashtable("StatusInfo", StatusInfo());
            addToHashtable("SystemCreationClassName", SystemCreationClassName());
            addToHashtable("SystemName", SystemName());
            addToHashtable("TimeOfLastReset", TimeOfLastReset());
            addToHashtable("UntilTime", UntilTime());
            addToHashtable("VerticalResolution", VerticalResolution());
            // Eighty-five keys are added, one per getter. This is the same set of names that
            // mapComments holds.
            return mapObjects;
        }
        /// <summary>
        /// Runs once for each object the WMI query returns. Each object is stored under "L" plus
        /// the counter value before it is incremented, for example L0, then L1, so several printers
        /// do not overwrite each other.
        /// </summary>
        override public void MontaMapObjects(Object sender, ObjectReadyEventArgs obj)
        {
            // count is a field not declared in this class, and the post-increment reads it before
            // raising it. Nothing in this class resets count, so a second query on the same object
            // continues from the last number, for example L2 after L0 and L1. The method signature
            // fits the ObjectReady event of ManagementOperationObserver.
            string key = String.Format("L{0}", count++);
            // NewObject is the ManagementBaseObject carried by the ObjectReady event arguments. It
            // is handed on together with the key built above.
            addMoToMapLine(key, obj.NewObject);
        }
        #endregion
    }
}
