/*
 * Wraps WMI queries against a computer's root\cimv2 namespace and turns the properties of the
 * current ManagementObject, held in mo, into typed values and display strings. A query runs
 * through one of the getInfo overloads. The two-argument form streams results asynchronously to
 * the virtual MontaMapObjects. The longer form copies them into queryCollection and loads the
 * first into mo. getMO and getNextMO load mo from mapLines entries keyed "L0", "L1" and so on, up
 * to count. Each getAs call goes through wmi2obj, which records in wmiHasErrorOnGet and
 * wmiErrorOnGet whether that read failed and returns a typed placeholder, so the wmi2String,
 * map2String and flags2String formatters called right after it print a marker instead; GetValue
 * and GetValueType read registry values by invoking methods on a ManagementClass passed in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Management;

namespace WmiWin32Class
{
    public class WMIBase
    {
        /// <summary>
        /// The object that every getAs call and wmi2obj read; the longer getInfo sets it to the
        /// first result (null when there are none) and getMO replaces it with a mapLines entry.
        /// </summary>
        public ManagementObject mo;
        /// <summary>
        /// Filled only by the longer getInfo overload, as a list copied from the searcher; getMO
        /// and getNextMO read mapLines, not this.
        /// </summary>
        protected IEnumerable<ManagementObject> queryCollection;
        /// <summary>
        /// Position getNextMO hands to getMO; getInfo and Done put it back to 0, and getNextMO
        /// keeps incrementing it even after getMO starts returning false.
        /// </summary>
        protected int index;
        /// <summary>
        /// Upper bound for getMO. The longer getInfo sets it from the result list, while the
        /// two-argument getInfo only zeroes it, so getMO loads nothing after that query unless
        /// count is raised while the results arrive.
        /// </summary>
        public int count;
        /// <summary>
        /// Placeholders wmi2obj returns when a property can't be read, one per type; every numeric
        /// one is zero.
        /// </summary>
        protected SByte csByte;
        protected Int16 cShort;
        protected int cInt;
        protected Int64 cLong;
        protected Byte cByte;
        protected UInt16 cUshort;
        protected UInt32 cUint;
        protected UInt64 cUlong;
        protected Double cDouble = -0;
        /// <summary>
        /// Kept as a DMTF string, the form WMI uses for datetimes, so getAsDatetime parses a
        /// placeholder the same way as a real value.
        /// </summary>
        protected String cDateTime = ManagementDateTimeConverter.ToDmtfDateTime(new DateTime(36500L));
        protected Boolean cBool = false;
        /// <summary>
        /// Filled through addToHashtable; the two-argument getInfo clears it before each query.
        /// </summary>
        public Hashtable mapObjects = new Hashtable();
        /// <summary>
        /// Rows for getMO, looked up under keys "L0", "L1" and so on and added through
        /// addMoToMapLine; neither getInfo overload clears it.
        /// </summary>
        public Hashtable mapLines = new Hashtable();
        /// <summary>
        /// Marker text of the last failed read, or the error message of a failed getInfo; wmi2obj
        /// empties it at the start of every read.
        /// </summary>
        public string wmiErrorOnGet = "";

        /// <summary>
        /// addLinesToListview is raised by Done with the CompletedEventArgs as its argument;
        /// eventIncrementProgressBar is raised on each 10 ms pass while getInfo waits.
        /// </summary>
        public event EventHandler addLinesToListview;
        public event EventHandler eventIncrementProgressBar;

        // -------
        private Boolean isCompleted;
        /// <summary>
        /// Status of the last asynchronous query, written by Done and checked by getInfo after its
        /// loop ends.
        /// </summary>
        private ManagementStatus completedStatus;
        /// <summary>
        /// Assigned by wmi2obj only when it returns a placeholder, because a successful read
        /// returns before reaching that line.
        /// </summary>
        protected Object wmiObjectOK;
        /// <summary>
        /// Set by each wmi2obj call, true when the property couldn't be read or was null; every
        /// formatter checks it, so it must come from the read of the very value being formatted.
        /// </summary>
        public Boolean wmiHasErrorOnGet;
        // --
        public Boolean hasPrivileges { get; set; }
        /// <summary>
        /// Copied into ConnectionOptions by both getInfo overloads on every call, so they must be
        /// set before a query.
        /// </summary>
        public String userName { get; set; }
        public String userPassword { get; set; }
        // --------

        protected string win32ClassName = "not implemented";

        public WMIBase() { }

        /// <summary>
        /// Defaults for subclasses: ToList and getCaptions return null, getComment(key) echoes the
        /// key, getName returns win32ClassName, and the description and comment are empty.
        /// </summary>
        public virtual void getInfoWhereCaptions(string sComputer, string sCaption) { }
        public virtual Hashtable ToList() { return (null); }
        public virtual void getAllProperties(string sComputer) { }
        public virtual List<string> getCaptions(string sComputer) { return (null); }
        public virtual string getComment(string key) { return (key); }
        public virtual string getName() { return (win32ClassName); }
        public virtual string getDescription() { return (""); }
        public virtual string getComment() { return (""); }

        protected bool isIpComputer(string sComputer) { return true; }

        /// <summary>
        /// Hashtable.Add throws on a key already present, so a duplicate keeps the first row and
        /// returns false; every exception is caught and reported as a duplicate, a null key
        /// included.
        /// </summary>
        protected bool addMoToMapLine(string key, Object ob)
        {
            try
            {
                mapLines.Add(key, ob);
                return true;
            }
            catch
            {
                System.Console.WriteLine("An element with Key = {0} already exists.", key);
                return false;

            }
        }


        /// <summary>
        /// Same duplicate rule as addMoToMapLine, applied to mapObjects; the string overload below
        /// is picked for string arguments and behaves the same.
        /// </summary>
        protected bool addToHashtable(string key, Object ob)
        {
            try
            {
                mapObjects.Add(key, ob);
                return true;
            }
            catch
            {
                System.Console.WriteLine("An element with Key = {0} already exists.", key);
                return false;
            }


        }

        protected bool addToHashtable(string key, string ob)
        {
            try
            {
                mapObjects.Add(key, ob);
                return true;
            }
            catch
            {
                System.Console.WriteLine("An element with Key = {0} already exists.", key);
                return false;
            }


        }




        /// <summary>
        /// Both error fields are reset first, so they describe only this read. A missing property,
        /// a null mo or a null value all end in the placeholder branch, which picks a value of the
        /// requested type t: a scalar when isArray is empty, otherwise a one-element array, so the
        /// getAs casts still succeed. The marker gets isArray appended, e.g. a failed UInt32 array
        /// read leaves "????ui[]".
        /// </summary>
        public object wmi2obj(string itemWmi, Type t, string isArray = "")
        {

            object ob = null;
            wmiErrorOnGet = "";
            wmiHasErrorOnGet = false;

            try
            {
                // An unknown property name makes the lookup throw, and a null mo throws on
                // .Properties; both are caught and treated as a failed read.
                ob = mo.Properties[itemWmi].Value;
               
            }
            catch
            {
                ob = null;

            }


            // A successful read returns the boxed value exactly as WMI gives it.
            if (ob != null)
            {
                return ob;

            }
            else {
                wmiHasErrorOnGet = true;




                // The requested type's TypeCode picks the placeholder: with isArray "[]", Int32
                // gives new Int32[] { 0 } and the marker "????i[]".
                switch (Type.GetTypeCode(t))
                {
                    case TypeCode.Byte:
                        wmiErrorOnGet = "????ub" + isArray;
                        ob = isArray.Equals("") ? cByte : (object)(new Byte[] { cByte });
                        break;
                    case TypeCode.UInt16:
                        wmiErrorOnGet = "????us" + isArray;
                        ob = isArray.Equals("") ? cUshort : (object)(new UInt16[] { cUshort });
                        break;
                    case TypeCode.UInt32:
                        wmiErrorOnGet = "????ui" + isArray;
                        ob = isArray.Equals("") ? cUint : (object)(new UInt32[] { cUint });
                        break;
                    case TypeCode.UInt64:
                        wmiErrorOnGet = "????ul" + isArray;
                        ob = isArray.Equals("") ? cUlong : (object)(new UInt64[] { cUlong });
                        break;
                    case TypeCode.SByte:
                        wmiErrorOnGet = "????b" + isArray;
                        ob = isArray.Equals("") ? csByte : (object)(new SByte[] { csByte });
                        break;
                    case TypeCode.Int16:
                        wmiErrorOnGet = "????s" + isArray;
                        ob = isArray.Equals("") ? cShort : (object)(new Int16[] { cShort });
                        break;
                    case TypeCode.Int32:
                        wmiErrorOnGet = "????i" + isArray;
                        ob = isArray.Equals("") ? cInt : (object)(new Int32[] { cInt });
                        break;
                    case TypeCode.Int64:
                        wmiErrorOnGet = "????l" + isArray;
                        ob = isArray.Equals("") ? cLong : (object)(new Int64[] { cLong });
                        break;
                    case TypeCode.Double:
                        wmiErrorOnGet = "????l" + isArray;
                        ob = isArray.Equals("") ? cDouble : (object)(new Double[] { cDouble });
                        break;
                    // The DateTime placeholder is the DMTF text cDateTime, and its array form is
                    // an Object[], which is what getAsArrayDateTime casts to.
                    case TypeCode.DateTime:
                        wmiErrorOnGet = "???dt" + isArray;
                        ob = isArray.Equals("") ? cDateTime : (object)(new Object[] { cDateTime });
                        break;
                    case TypeCode.Boolean:
                        wmiErrorOnGet = "??bool" + isArray;
                        ob = isArray.Equals("") ? cBool : (object)(new Boolean[] { cBool });
                        break;
                    // Object and String requests get text placeholders; getAsArrayObject's cast of
                    // a String[] to Object[] works through array covariance.
                    case TypeCode.Object:
                        wmiErrorOnGet = "????o" + isArray;
                        ob = isArray.Equals("") ? "??obj" : (object)(new String[] { "??obj[]" });
                        break;
                    case TypeCode.String:
                        wmiErrorOnGet = "????s" + isArray;
                        ob = isArray.Equals("") ? "????s" : (object)(new String[] { "????s[]" });
                        break;
                    // Other TypeCodes, such as Decimal or Char, get a text placeholder.
                    default:
                        wmiErrorOnGet = "??unk" + isArray;
                        ob = isArray.Equals("") ? "??unk" : (object)(new String[] { "??unk[]" });
                        break;
                }
            }

            wmiObjectOK = ob;
            return (ob);
        }


        /// <summary>
        /// Puts a space between each lowercase letter and the uppercase letter after it:
        /// "MaxClockSpeed" becomes "Max Clock Speed", while a run of capitals such as "IPAddress"
        /// stays joined.
        /// </summary>
        public String string2stringWithSpace(string value) { return (System.Text.RegularExpressions.Regex.Replace(value, "([a-z])([A-Z])", "$1 $2")); }

        /// <summary>
        /// Returns the first address the resolver gives for hostname as text, or an empty string
        /// when it gives none; errors from Dns.GetHostAddresses are not caught here.
        /// </summary>
        public string getHostAddresses(string hostname)
        {
            System.Net.IPAddress[] ia = System.Net.Dns.GetHostAddresses(hostname);
                                   

            foreach (System.Net.IPAddress s in ia)
            {
                return (s.ToString());
            }
            

            return ("");
        }


       

        /// <summary>
        /// cap = Bytes
        /// </summary>
        /// <param name="cap"></param>
        /// <returns></returns>
        public string getCapacidade(UInt64 cap)
        {
            // Tries GB, then MB, then KB, keeping the first that gives at least 1: 1536 bytes is
            // 1.4e-6 GB, then 0.0015 MB, then "1.50 KB". Anything under 1024 bytes still ends in
            // KB, so 0 gives "0.00 KB", and nothing goes past GB, so 2 TiB prints as "2048.00 GB".
            // The decimal separator follows the current culture.
            string scap = "GB";
            // 1024 * 1024 * 1024 is 1073741824, which still fits in int, so the constant product
            // does not overflow.
            double pap = (double)cap / (1024 * 1024 * 1024);

            if (pap < 1.0)
            {
                scap = "MB";
                pap = (double)cap / (1024 * 1024);

            }
            if (pap < 1.0)
            {
                scap = "KB";
                pap = (double)cap / (1024);

            }


            return (string.Format("{0:0.00} {1}", pap, scap));
        }

        /// <summary>
        /// Divides by the caller's divisor and adds the given unit, e.g. 3145728 with "MB" and
        /// 1048576 gives "3.00 MB". The default divisor of 1 prints the value as it is, and since
        /// the division is in double, a divisor of 0 gives infinity rather than an exception.
        /// </summary>
        public string getCapacidade(UInt64 cap, string unidade, double divisior=1.0 )
        {
           
            double pap = (double)cap / divisior;
            return (string.Format("{0:0.00} {1}", pap, unidade));
        }

        /// <summary>
        /// Same as the UInt64 overload, for a value that is already a double.
        /// </summary>
        public string getCapacidade(double cap, string unidade, double divisior = 1.0)
        {

            double pap = cap / divisior;
            return (string.Format("{0:0.00} {1}", pap, unidade));
        }


        /// <summary>
        /// On failure these return the text placeholders { "????s[]" } and "????s" rather than
        /// null.
        /// </summary>
        public string[] getAsArrayString(string itemWmi) { return ((String[])wmi2obj(itemWmi, typeof(String), "[]")); }
        public string getAsString(string itemWmi) { return ((String)wmi2obj(itemWmi, typeof(String), "")); }

       
        
        /// <summary>
        /// Each element appears twice, as "(x)-x", joined by a bare comma: { "a", "b" } gives
        /// "(a)-a,(b)-b". Every array overload of wmi2String below uses this same pattern.
        /// </summary>
        protected string wmi2String(string[] str)
        {
            if (!wmiHasErrorOnGet)
            {

              

                return (string.Join(",", (((new List<String>(str)).ConvertAll(s => "(" + s + ")-" + s.ToString())))));



            }
            else return (wmiErrorOnGet);



        }
        /// <summary>
        /// Unlike the other overloads this ignores wmiHasErrorOnGet, so after a failed getAsString
        /// the placeholder "????s" itself comes back.
        /// </summary>
        protected string wmi2String(string intStr)
        {
            return (intStr);


        }       
        /// <summary>
        /// Looks the text up as a string key: "3" against a map holding "3" → "Ready" gives
        /// "(3)-Ready"; an absent key yields null, which prints as "(3)-".
        /// </summary>
        protected string map2String(string intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Format("({0})-{1}", intStr, map[intStr]));


            }
            else return (wmiErrorOnGet);

        }

        

        
        /// <summary>
        /// These casts unbox, so they succeed only when the boxed value has exactly the requested
        /// type; a boxed UInt64 cast to Int64 throws InvalidCastException.
        /// </summary>
        public Int64 getAsSint64(string itemWmi) { return ((Int64)wmi2obj(itemWmi, typeof(Int64), "")); }
        public UInt64 getAsUint64(string itemWmi) { return ((UInt64)wmi2obj(itemWmi, typeof(UInt64), "")); }

        public Int64[] getAsArraySint64(string itemWmi) { return ((Int64[])wmi2obj(itemWmi, typeof(Int64), "[]")); }
        public UInt64[] getAsArrayUint64(string itemWmi) { return ((UInt64[])wmi2obj(itemWmi, typeof(UInt64), "[]")); }



        /// <summary>
        /// The integer overloads print the number with Convert.ToString, or the marker text when
        /// the last read failed.
        /// </summary>
        protected string wmi2String(Int64 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(UInt64 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(UInt64[] str)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Join(",", new List<UInt64>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));

            }
            else return (wmiErrorOnGet);


        }
        protected string wmi2String(Int64[] str)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Join(",", new List<Int64>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));

            }
            else return (wmiErrorOnGet);


        }

        /// <summary>
        /// Unlike the smaller integer overloads, this looks the code up directly rather than
        /// through mapText.
        /// </summary>
        protected string map2String(Int64 intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Format("({0})-{1}", intStr, map[Convert.ToInt64(intStr)]));


            }
            else return (wmiErrorOnGet);

        }
       

        /// <summary>
        /// Goes through text rather than a cast: the value is printed and parsed back, so any boxed
        /// integer that fits in Int32 works, e.g. a UInt32 holding 5 gives 5. A value that doesn't
        /// parse, such as a UInt32 above 2147483647, gives -2222. A failed read yields the
        /// placeholder 0, which parses, so only wmiHasErrorOnGet tells it apart.
        /// </summary>
        public Int32 getAsSint32(string itemWmi)
        {

            int devolve;


            if (int.TryParse((wmi2obj(itemWmi, typeof(Int32))).ToString(), out devolve))
            {
                return (devolve);
            }
            else return (-2222);

        }
        /// <summary>
        /// Same text round trip for UInt32: a negative value gives 2222, and a failed read gives 0.
        /// </summary>
        public UInt32 getAsUint32(string itemWmi)
        {
            uint devolve;


            if (uint.TryParse((wmi2obj(itemWmi, typeof(uint))).ToString(), out devolve))
            {
                return (devolve);
            }
            else return (2222);
        }

        /// <summary>
        /// The array forms cast directly, so they need an array of exactly that element type; on
        /// failure they return { 0 }.
        /// </summary>
        public Int32[] getAsArraySint32(string itemWmi) { return ((Int32[])wmi2obj(itemWmi, typeof(Int32), "[]")); }
        public UInt32[] getAsArrayUint32(string itemWmi) { return ((UInt32[])wmi2obj(itemWmi, typeof(UInt32), "[]")); }


        protected string wmi2String(UInt32 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }

        protected string wmi2String(Int32 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(UInt32[] str)
        {
            if (!wmiHasErrorOnGet)
            {

                return (string.Join(",", new List<UInt32>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));


            }
            else return (wmiErrorOnGet);



        }
        protected string wmi2String(Int32[] str)
        {
            if (!wmiHasErrorOnGet)
            {

                return (string.Join(",", new List<Int32>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));

            }
            else return (wmiErrorOnGet);



        }
        protected string map2String(UInt32 intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                // mapText finds the code here and in the 16-bit and byte overloads whether the
                // map's keys are ints, of the code's own type or signed text; for Int64 the map
                // must use long keys.
                return (string.Format("({0})-{1}", intStr, mapText(map, intStr)));


            }
            else return (wmiErrorOnGet);

        }
        /// <summary>
        /// For a property that combines single-bit flags: the text of each bit that is set, in
        /// order, for example "(272)-Terminal, Single User".
        /// </summary>
        protected string flags2String(UInt32 intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                List<object> texts = new List<object>();
                // Visits each of the 32 bits from the lowest up, and shifting 0x80000000 left
                // gives 0 in UInt32, which ends the loop. For 272 the set bits are 16, then 256,
                // so their texts come in that order.
                for (UInt32 bit = 1; bit != 0; bit <<= 1)
                    if ((intStr & bit) != 0) texts.Add(mapText(map, bit));
                // A bit with no entry in the map gives null and is dropped, so unmapped bits add
                // nothing and a value of 0 gives "(0)-".
                return (string.Format("({0})-{1}", intStr, string.Join(", ", texts.Where(t => t != null))));
            }
            else return (wmiErrorOnGet);

        }
        /// <summary>
        /// The text of a code, whatever the type of the map's keys: an int key, a key of the
        /// code's own type, or the code as signed text ("-1"); a uint32 code 4294967295 stands
        /// for -1.
        /// </summary>
        protected object mapText(Hashtable map, object code)
        {
            // Convert.ToInt64 widens any integer code, and the unchecked cast keeps its low 32
            // bits: UInt32 4294967294 becomes -2, while UInt16 65535 stays 65535.
            int key = unchecked((int)Convert.ToInt64(code));
            // The int key is tried first, then the boxed code itself, which only matches keys of
            // the same type because boxed integers of different types never compare equal, then
            // the text; a map holding none of these gives null.
            return map[key] ?? map[code] ?? map[key.ToString()];
        }

        /// <summary>
        /// Joined with ", " here, whereas the wmi2String arrays use a bare ",": { 2, 3 } gives
        /// "(2)-" plus the text for 2, then ", (3)-" plus the text for 3.
        /// </summary>
        protected string map2String(UInt32[] str, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Join(", ", new List<UInt32>(str).ConvertAll(s => "(" + s + ")-" + mapText(map, s))));

            }
            else return (wmiErrorOnGet);


        }


        /// <summary>
        /// Direct unboxing casts, as for the 64-bit getters.
        /// </summary>
        public Int16 getAsSint16(string itemWmi) { return ((Int16)wmi2obj(itemWmi, typeof(Int16), "")); }
        public UInt16 getAsUint16(string itemWmi) { return ((UInt16)wmi2obj(itemWmi, typeof(UInt16), "")); }

        public Int16[] getAsArraySint16(string itemWmi) { return ((Int16[])wmi2obj(itemWmi, typeof(Int16), "[]")); }
        public UInt16[] getAsArrayUint16(string itemWmi) { return ((UInt16[])wmi2obj(itemWmi, typeof(UInt16), "[]")); }


        protected string wmi2String(UInt16 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(Int16 intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }

        protected string wmi2String(UInt16[] str)
        {
            if (!wmiHasErrorOnGet)
            {

                return (string.Join(",", new List<UInt16>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));



            }
            else return (wmiErrorOnGet);


        }
        protected string wmi2String(Int16[] str)
        {
            if (!wmiHasErrorOnGet)
            {


                return (string.Join(",", new List<Int16>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));


            }
            else return (wmiErrorOnGet);

        }
        protected string map2String(Int16 intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Format("({0})-{1}", intStr, mapText(map, intStr)));


            }
            else return (wmiErrorOnGet);

        }
        protected string map2String(UInt16 intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Format("({0})-{1}", intStr, mapText(map, intStr)));


            }
            else return (wmiErrorOnGet);

        }
        protected string map2String(UInt16[]str, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Join(", ", new List<ushort>(str).ConvertAll(s => "(" + s + ")-" + mapText(map, s))));


            }
            else return (wmiErrorOnGet);

        }



        public SByte getAsSint8(string itemWmi) { return ((SByte)wmi2obj(itemWmi, typeof(SByte), "")); }
        public Byte getAsUint8(string itemWmi) { return ((Byte)wmi2obj(itemWmi, typeof(Byte), "")); }

        public SByte[] getAsArraySint8(string itemWmi) { return ((SByte[])wmi2obj(itemWmi, typeof(SByte), "[]")); }
        public Byte[] getAsArrayUint8(string itemWmi) { return ((Byte[])wmi2obj(itemWmi, typeof(Byte), "[]")); }



        protected string wmi2String(SByte intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(Byte intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(Byte[] str)
        {
            if (!wmiHasErrorOnGet)
            {


                return (string.Join(",", new List<Byte>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));
            }
            else return (wmiErrorOnGet);




        }
        protected string wmi2String(SByte[] str)
        {
            if (!wmiHasErrorOnGet)
            {

                return (string.Join(",", new List<SByte>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));


            }
            else return (wmiErrorOnGet);

        }

        protected string map2String(Byte intStr, Hashtable map)
        {
            if (!wmiHasErrorOnGet)
            {
                return (string.Format("({0})-{1}", intStr, mapText(map, intStr)));


            }
            else return (wmiErrorOnGet);

        }
      
        /// <summary>
        /// Unboxes to Double, so a boxed Single would not cast.
        /// </summary>
        public Double getAsReal64(string itemWmi) { return ((Double)wmi2obj(itemWmi, typeof(Double), "")); }
        public Double[] getAsArrayReal(string itemWmi) { return ((Double[])wmi2obj(itemWmi, typeof(Double), "[]")); }
       
         

        protected string wmi2String(Double intStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return (Convert.ToString(intStr));


            }
            else return (wmiErrorOnGet);

        }
            protected string wmi2String(Double[] str)
        {
            if (!wmiHasErrorOnGet)
            {


                return (string.Join(",", new List<Double>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));
            }
            else return (wmiErrorOnGet);




        }


        /// <summary>
        /// The value is read as DMTF text and converted. If that text doesn't parse, the
        /// placeholder cDateTime is converted instead. A failed read takes the same route, because
        /// its placeholder already is cDateTime.
        /// </summary>
        public DateTime getAsDatetime(string itemWmi)
        {
            Object ob = wmi2obj(itemWmi, typeof(DateTime), "");
            string wd = ob.ToString();

            try
            {


                return (ManagementDateTimeConverter.ToDateTime(wd));

            }
            catch { return (ManagementDateTimeConverter.ToDateTime(cDateTime)); }
        }

        public DateTime[] getAsArrayDateTime(string itemWmi)
        {
            // WMI gives the dates as DMTF strings, and on failure the placeholder is a one-element
            // array holding cDateTime; each is converted to a DateTime.
            Object[] ob = (Object[])wmi2obj(itemWmi, typeof(DateTime), "[]");

            // Unlike getAsDatetime there is no fallback here: an element that isn't valid DMTF
            // text makes the call throw.
            return (Array.ConvertAll(ob, o => ManagementDateTimeConverter.ToDateTime(o.ToString())));
        }

        /// <summary>
        /// ToShortDateString drops the time and follows the current culture; the array overload
        /// below prints full date and time.
        /// </summary>
        protected string wmi2String(DateTime date)
        {
            if (!wmiHasErrorOnGet)
            {
                return (date.ToShortDateString());


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(DateTime[] str)
        {
            if (!wmiHasErrorOnGet)
            {


                return (string.Join(",", new List<DateTime>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));
            }
            else return (wmiErrorOnGet);




        }


        public Boolean getAsBoolean(string itemWmi) { return ((Boolean)wmi2obj(itemWmi, typeof(Boolean), "")); }
        /// <summary>
        /// On failure this returns a one-element array holding cBool.
        /// </summary>
        public Boolean[] getAsArrayBoolean(string itemWmi) { return ((Boolean[])wmi2obj(itemWmi, typeof(Boolean), "[]")); }
        


        protected string wmi2String(Boolean boolStr)
        {
            if (!wmiHasErrorOnGet)
            {
                return ((boolStr).ToString());


            }
            else return (wmiErrorOnGet);

        }
        protected string wmi2String(Boolean[] str)
        {
            if (!wmiHasErrorOnGet)
            {


                return (string.Join(",", new List<Boolean>(str).ConvertAll(s => "(" + s + ")-" + s.ToString())));
            }
            else return (wmiErrorOnGet);




        }

      

        /// <summary>
        /// On failure this returns a one-element array holding "??obj[]".
        /// </summary>
        public Object[] getAsArrayObject(string itemWmi) { return ((Object[])wmi2obj(itemWmi, typeof(Object), "[]")); }
        /// <summary>
        /// Returns the raw boxed value, or "??obj" on failure.
        /// </summary>
        public Object getAsObject(string itemWmi) { return (wmi2obj(itemWmi, typeof(Object), "")); }


        /// <summary>
        /// Maps a .NET RegistryHive to the numeric hive value the provider methods take; any hive
        /// but the five listed, such as PerformanceData, gives 0.
        /// </summary>
        protected UInt32 getRegHive(Microsoft.Win32.RegistryHive hDefKey)
        {



            switch (hDefKey)
            {
                case Microsoft.Win32.RegistryHive.ClassesRoot:
                    {
                        return ((UInt32)RegHive.HKEY_CLASSES_ROOT);
                    }
                case Microsoft.Win32.RegistryHive.CurrentUser:
                    {
                        return ((UInt32)RegHive.HKEY_CURRENT_USER);
                    }
                case Microsoft.Win32.RegistryHive.LocalMachine:
                    {
                        return ((UInt32)RegHive.HKEY_LOCAL_MACHINE);
                    }
                case Microsoft.Win32.RegistryHive.Users:
                    {
                        return ((UInt32)RegHive.HKEY_USERS);
                    }
                case Microsoft.Win32.RegistryHive.CurrentConfig:
                    {
                        return ((UInt32)RegHive.HKEY_CURRENT_CONFIG);
                    }
                default:
                    {
                        return (0);
                    }
            }
        }
        /// <summary>
        /// Reads one registry value in two WMI calls: GetValueType finds its type through
        /// EnumValues, then the Get method for that type is invoked. The result is null when the
        /// type matches none of the five cases or the provider returns a nonzero code. Strings and
        /// DWORDs come back as WMI gives them; multi-strings and binary data are turned into
        /// display text.
        /// </summary>
        public object GetValue(ManagementClass mc, Microsoft.Win32.RegistryHive hDefKey, string sSubKeyName, string sValueName)
        {
            // Method :
            // UInt32GetStringValue(UInt32hDefKey, String sSubKeyName, String sValueName, out String sValue)
            // UInt32GetExpandedStringValue(UInt32hDefKey, String sSubKeyName, String sValueName, out String sValue)
            // UInt32GetMultiStringValue(UInt32hDefKey, String sSubKeyName, String sValueName, out String[] sValue)
            // UInt32GetDWORDValue(UInt32hDefKey, String sSubKeyName, String sValueName, out UInt32 uValue)
            // UInt32GetBinaryValue(UInt32hDefKey, String sSubKeyName, String sValueName, out Byte[] uValue)


            RegType type = GetValueType(mc, hDefKey, sSubKeyName, sValueName);

            // get parameters
            ManagementBaseObject inParams = mc.GetMethodParameters("GetStringValue");
            // The input object is built from GetStringValue's parameters but passed to whichever
            // Get method is chosen, since all of them take the same hDefKey, sSubKeyName and
            // sValueName inputs, as the list above shows.
            inParams["hDefKey"] = getRegHive(hDefKey);    //coversion happens here
            inParams["sSubKeyName"] = sSubKeyName;
            inParams["sValueName"] = sValueName;




            // call method and get results
            object result = null;
            switch (type)
            {
                case RegType.REG_SZ: //String :GetStringValue
                    {

                        ManagementBaseObject outParams = mc.InvokeMethod("GetStringValue", inParams, null);

                        //Return value = 0 successfully read the value.
                        //Return value = 1 key not found.
                        //Return value = 2 value not found.
                        //Return value = 3 incorrect value type.
                        if (Convert.ToUInt32(outParams["ReturnValue"]) == 0)
                        {
                            result = outParams["sValue"];
                        }
                        break;
                    }
                case RegType.REG_EXPAND_SZ: //String: GetExpandedStringValue
                    {
                        ManagementBaseObject outParams = mc.InvokeMethod("GetExpandedStringValue", inParams, null);

                        //Return value = 0 successfully read the value.
                        //Return value = 1 key not found.
                        //Return value = 2 value not found.
                        //Return value = 3 incorrect value type.
                        if (Convert.ToUInt32(outParams["ReturnValue"]) == 0) result = outParams["sValue"];
                        break;
                    }
                case RegType.REG_MULTI_SZ: //String array: GetMultiStringValue
                    {

                        ManagementBaseObject outParams = mc.InvokeMethod("GetMultiStringValue", inParams, null);

                        //Return value = 0 successfully read the value.
                        //Return value = 1 key not found.
                        //Return value = 2 value not found.
                        //Return value = 3 incorrect value type.
                        if (Convert.ToUInt32(outParams["ReturnValue"]) == 0)
                        {
                            // Each string is wrapped in double quotes and followed by a space, and
                            // from the second string on a comma comes before that space, since n
                            // stays "," once set.
                            var lines = (outParams["sValue"]) as string[];
                            string n = "", o = "";
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (i != 0) n = ",";
                                o += string.Format("\"{0}\"{1} ", lines[i], n);


                            }
                            result = o;
                        }


                        break;
                    }
                    case RegType.REG_DWORD: //DWORD: GetDWORDValue
                    {
                        ManagementBaseObject outParams = mc.InvokeMethod("GetDWORDValue", inParams, null);

                        //Return value = 0 successfully read the value.
                        //Return value = 1 key not found.
                        //Return value = 2 value not found.
                        //Return value = 3 incorrect value type.
                        if (Convert.ToUInt32(outParams["ReturnValue"]) == 0)
                        {
                               result = outParams["uValue"];

                        }
                            break;
                    
                    }
                    case RegType.REG_BINARY: //Binary: GetBinaryValue
                    {
                        ManagementBaseObject outParams = mc.InvokeMethod("GetBinaryValue", inParams, null);

                        //Return value = 0 successfully read the value.
                        //Return value = 1 key not found.
                        //Return value = 2 value not found.
                        //Return value = 3 incorrect value type.
                        if (Convert.ToUInt32(outParams["ReturnValue"]) == 0)
                        {
                                // Each byte becomes a space and two uppercase hex digits: { 1, 171
                                // } gives " 01 AB".
                                var lines = (outParams["uValue"]) as Byte[];
                                 string  o =  "";

                                for (int i = 0; i < lines.Length; i++)
                                {
                                   
                                    o += string.Format(" {0:X2}",lines[i]);
                           
                               }
                                result = o;
                        }
                        break;
                                               
                    
                    }
            }
            
            return result ;
             
        }
        
        /// <summary>
        /// EnumValues returns the value names and their type codes as parallel arrays; the name is
        /// matched case-sensitively with == and the code at the same position is returned. A
        /// missing name or any nonzero return code gives default(RegType), the enum's zero value.
        /// </summary>
        public RegType GetValueType(ManagementClass mc, Microsoft.Win32.RegistryHive hDefKey, string sSubKeyName, string sValueName)
        {

            ManagementBaseObject inParams = mc.GetMethodParameters("EnumValues");
            inParams["hDefKey"] = getRegHive(hDefKey);    //coversion happens here
            inParams["sSubKeyName"] = sSubKeyName;
          
            ManagementBaseObject outParams = mc.InvokeMethod("EnumValues", inParams, null);

            //Return value = 0 successfully read the value.
            //Return value = 1 key not found.
            //Return value = 2 value not found.
            //Return value = 3 incorrect value type.



           
            // Check for error
            if (Convert.ToUInt32(outParams["ReturnValue"]) == 0)
            {
                // A key with no named values gives no name list at all.
                String[] names = outParams["sNames"] as String[] ?? new String[0];
                int[] types = outParams["Types"] as int[];

                // get the value type for the Name the user requested
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i] == sValueName)
                    {
                        return ((RegType)types[i]);
                    }

                }
                return (default(RegType));
            }
            else return (default(RegType));


        }
        /// <summary>
        /// A two-argument call resolves to this overload, because C# prefers the candidate that
        /// needs no default arguments, so the other overload is reached only with a third argument.
        /// Each result goes to MontaMapObjects and completion goes to Done, while this thread polls
        /// isCompleted. Any failure, including a query that completes with an error status, returns
        /// false with the message in wmiErrorOnGet and wmiHasErrorOnGet set.
        /// </summary>
        public Boolean getInfo(string select, string sComputer)
        {


            try
            {
                // Entries from a previous query are dropped from mapObjects; mapLines is left as
                // it is.
                mapObjects.Clear();
                count = 0;
                ConnectionOptions options = new ConnectionOptions();
                options.Username = userName;
                options.Password = userPassword;
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = AuthenticationLevel.Packet;
                options.EnablePrivileges = hasPrivileges;
                options.Timeout = new TimeSpan(0, 0, 10);
                ManagementScope scope = new ManagementScope("\\\\" + sComputer + "\\root\\cimv2", options);


                // Connect runs first, so an unreachable host or rejected credentials throw here,
                // before any observer exists.
                scope.Connect();
                
                SelectQuery query = new SelectQuery(select);
                ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, query);
                ManagementOperationObserver observer = new ManagementOperationObserver();
                observer.ObjectReady += new ObjectReadyEventHandler(MontaMapObjects);
                observer.Completed += new CompletedEventHandler(Done);
                // Get with an observer returns at once and the results arrive through the
                // observer's events, so the loop below is what makes this call wait.
                srch.Get(observer);
                // The loop ends only when Done sets isCompleted.
                while (!isCompleted)
                {

                    System.Threading.Thread.Sleep(10);
                    if (eventIncrementProgressBar != null)
                    {
                        eventIncrementProgressBar(this, EventArgs.Empty);
                    }


                }


                // The flag is cleared before the status check, so a failed query doesn't leave it
                // set and let the next call's loop end at once.
                Reset();
                srch.Dispose();
                // A query that completes with an error status fails like one that throws.
                if (completedStatus != ManagementStatus.NoError) throw new ManagementException(completedStatus.ToString());
                wmiHasErrorOnGet = false;

                wmiErrorOnGet = "";
                return (true);

            }

            catch (Exception ex)
            {
                count = 0;

                wmiErrorOnGet = string.Format("Erro {0} na pesquisa {1}", ex.Message, select);
                wmiHasErrorOnGet = true;
                index = 0;
                return (false);

            }
        }

        /// <summary>
        /// Called once for each result of the asynchronous query while getInfo is still polling; it
        /// is empty here, so this class alone collects nothing from such a query.
        /// </summary>
        public virtual void MontaMapObjects(object sender, ObjectReadyEventArgs obj)
        {

            
            
        }


        private void Reset()
        {
            isCompleted = false;
        }

        /// <summary>
        /// Runs on the completion callback, which keeps the query's status, sets the flag the
        /// waiting loop in getInfo polls, resets the row index and passes the CompletedEventArgs on
        /// to the list view handler.
        /// </summary>
        private void Done(object sender, CompletedEventArgs obj)
        {
            // The status is stored before the flag, so by the time getInfo's loop sees isCompleted
            // the status is already in place.
            completedStatus = obj.Status;
            isCompleted = true;
            index = 0;
            if (addLinesToListview != null)
            {
                // This runs on the thread raising Completed, not on the one waiting in getInfo,
                // which is still inside its polling loop.
                addLinesToListview(this, obj);
            }


        }
        /// <summary>
        /// Runs the query synchronously and copies every result into queryCollection, then sets
        /// count and loads the first result into mo, or null when there are none. It leaves
        /// mapLines and wmiHasErrorOnGet untouched; on failure it returns false with count 0 and
        /// the message in wmiErrorOnGet.
        /// </summary>
        public Boolean getInfo(string select, string sComputer, Boolean isIpAddress = true, Boolean getNext = false)
        {
            try
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Username = userName;
                options.Password = userPassword;
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = AuthenticationLevel.Packet;
                options.EnablePrivileges = hasPrivileges;
                options.Timeout = new TimeSpan(0, 0, 10);


                ManagementScope scope = new ManagementScope("\\\\" + sComputer + "\\root\\cimv2", options);


                scope.Connect();


                ObjectQuery query = new ObjectQuery(select);
                // The results are copied into a list, so the searcher and its collection can be
                // released here.
                using (ManagementObjectSearcher search = new ManagementObjectSearcher(scope, query))
                using (ManagementObjectCollection results = search.Get())
                    queryCollection = (from x in results.Cast<ManagementObject>() select x).ToList();



                count = queryCollection.Count();
                mo = queryCollection.FirstOrDefault();
                index = 0;
                wmiErrorOnGet = "";
                return (true);
            }

            catch (Exception ex)
            {
                count = 0;

                wmiErrorOnGet = string.Format("Erro {0} na pesquisa {1}", ex.Message, select);
                index = 0;
                return (false);

            }
        }

        /// <summary>
        /// index is passed before it is incremented, so the first call after a query loads "L0";
        /// with count 2 the calls return true, true, then false.
        /// </summary>
        public Boolean getNextMO()
        {
            return (getMO(index++));

        }

        public Boolean getMO(int ix)
        {

            // Returns false once ix reaches count, so with count 5 indexes 0 to 4 load, and a
            // count of 0 loads nothing.
            if (ix >= count) return (false);
            // A key absent from mapLines sets mo to null and still returns true; a later read
            // through wmi2obj then gives placeholders.
            string key = string.Format("L{0}", ix++);
            mo = (ManagementObject)(mapLines[key]);
            
            return (true);
        }

      
    }
}
