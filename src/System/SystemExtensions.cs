/*
 * General extension helpers for tolerant string-to-number parsing and for reading
 * DisplayAttribute, StringValueAttribute and CultureInfoAttribute from enum members. They also
 * cover reflection-based object dumps, hex and MD5 formatting, and small string utilities. The
 * numeric parsers back the typed dictionary lookups in SystemCollectionsExtensions. Where a value
 * or attribute is absent, many helpers fall back to a default or to the plain name instead of
 * throwing.
 */
namespace System {
    using System.Text;
    using System.Linq;
    using System.Reflection;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using System.Diagnostics;

    public static class SystemExtensions {

        /// <summary>
        /// TryParse resets the out value to zero on failure, so the reassignment is what restores
        /// defaultValue; null, "12x" and out-of-range text all give the default.
        /// </summary>
        public static int ToInt32(this string value, int defaultValue=0) {
            var val=defaultValue;
            if (!Int32.TryParse(value, out val)) val = defaultValue;
            return val;
        }
        public static short ToInt16(this string value, short defaultValue = 0) {
            short val = defaultValue;
            if (!Int16.TryParse(value, out val)) val = defaultValue;
            return val;
        }
        /// <summary>
        /// Parses an unsigned 0 to 255 byte: "-1" or "256" fail and return the default.
        /// </summary>
        public static byte ToInt8(this string value, byte defaultValue = 0) {
            byte val = defaultValue;
            if (!Byte.TryParse(value, out val)) val = defaultValue;
            return val;
        }

        public static uint ToUInt32(this string value, uint defaultValue = 0) {
            uint val = defaultValue;
            if (!UInt32.TryParse(value, out val)) val = defaultValue;
            return val;
        }
        public static ushort ToUInt16(this string value, ushort defaultValue = 0) {
            ushort val = defaultValue;
            if (!UInt16.TryParse(value, out val)) val = defaultValue;
            return val;
        }
        public static void DebugWrite(this Stopwatch sw,string text,bool restart=false) {
            if (restart) sw.Restart();
        }

        /// <summary>
        /// Walks the InnerException chain from outermost to innermost, writing each message, its
        /// stack trace and a dashed separator; a null exception gives an empty string.
        /// </summary>
        public static string AsString(this Exception ex) {
            var sb = new StringBuilder();
            for (; ex != null; ex = ex.InnerException) {
                sb.Append(ex.Message).Append("\r\n").Append(ex.StackTrace).Append("\r\n------------------\r\n\r\n");
            }
            return sb.ToString();
        }
        /// <summary>
        /// Looks the property up on the runtime type; with no such property or no DisplayAttribute,
        /// the name passed in is returned unchanged.
        /// </summary>
        public static string GetDisplayName(this object obj, string propertyName) {
            var pi = obj.GetType().GetProperty(propertyName);
            var field = pi?.GetCustomAttributes(typeof(DisplayAttribute), true) as DisplayAttribute[];
            if ((field != null) && (field.Length > 0)) {
                return field[0].GetName();
            }
            return propertyName;
        }

        public static string ConvertEncoding(this string str, Encoding targetEncoding) {
            return ConvertEncoding(str, targetEncoding, Encoding.UTF8);
        }
        /// <summary>
        /// Encodes with the source, converts the bytes and decodes with the target, so characters
        /// the target can't represent come back as whatever that encoding's fallback yields.
        /// </summary>
        public static string ConvertEncoding(this string str, Encoding targetEncoding, Encoding sourceEncoding) {
            var buf = Encoding.Convert(sourceEncoding, targetEncoding, sourceEncoding.GetBytes(str));
            return targetEncoding.GetString(buf);
        }

        /// <summary>
        /// Splits the last two digits off as the minor part: 105 pads to "0105", becomes "01.05",
        /// then drops one leading zero to give "1.05"; 12345 gives "123.45" and 5 gives "0.05".
        /// Zero and negatives give "?.??".
        /// </summary>
        public static string AsVersion(this int value) {
            if(value>0) {
                var str = value.ToString().PadLeft(4,'0');
                var z = str.Length;
                str= str.Substring(0, z-2)+"."+ str.Substring(z-2,2);
                if (str[0] == '0') str=str.Substring(1);
                return str;
            }
            else
                return "?.??";
        }
        public static string GetEnumDescription(this Enum value) {
            var field = value.GetType().GetField(value.ToString());
            var attributes = (DisplayAttribute[])field.GetCustomAttributes(typeof(DisplayAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].GetName();
            else
                return value.ToString();
        }
        /// <summary>
        /// ORs every defined value and parses the sum back to T, so members 1, 2 and 4 give 7; the
        /// foreach unboxes each value as int, so T's underlying type must be int.
        /// </summary>
        public static T GetMaxEnumValue<T>() {
            int sum = 0;
            var eType = typeof(T);
            foreach (int i in Enum.GetValues(eType))
                sum |= i;
            return (T)Enum.Parse(eType, sum.ToString());
        }
        /// <summary>
        /// Keys are the numeric values and values are DisplayAttribute names or, without one, the
        /// member names; GetEnumDescriptionsAsStrings turns key 4 into "4".
        /// </summary>
        public static Dictionary<int, string> GetEnumDescriptions<T>() {
            var r = new Dictionary<int, string>();
            var eType = typeof(T);
            foreach (int i in Enum.GetValues(eType)) {
                var item = (T)Enum.Parse(eType, i.ToString()); 
                var txt=item.ToString();
                var attributes = (DisplayAttribute[])eType.GetField(item.ToString()).GetCustomAttributes(typeof(DisplayAttribute), false);
                if (attributes != null && attributes.Length > 0) txt = attributes[0].GetName();
                r.Add(i, txt);
            }
            return r;
        }
        public static Dictionary<string, string> GetEnumDescriptionsAsStrings<T>() {
            var x = GetEnumDescriptions<T>();
            var r = new Dictionary<string, string>();
            foreach(var i in x) {
                r.Add(i.Key.ToString(), i.Value);
            }
            return r;
        }

        /// <summary>
        /// Despite its name, "to" is a length, not an end index: it is capped at what remains after
        /// start, so ("abcdef", 2, 10) gives "cdef"; a start past the end gives "".
        /// </summary>
        public static string SafeSubstring(this string value, int from, int to) {
            // A negative from counts as 0; to must not be negative, as Substring rejects a
            // negative length.
            var start = from < 0 ? 0 : Math.Min(from, value.Length);
            return value.Substring(start, Math.Min(to, value.Length - start));
        }
        /// <summary>
        /// Pairs apply in order, each on the previous result, so from {a,b} to {b,c} turns "a" into
        /// "c"; entries past the shorter array are ignored.
        /// </summary>
        public static string Replace(this string value, char[] from, char[] to) {
            for (int i = 0; i < Math.Min(from.Length, to.Length); i++) {
                value=value.Replace(from[i],to[i]);
            }
            return value;
        }
        /// <summary>
        /// obj must be non-null when maxRecursion is positive, since GetType is called on it.
        /// </summary>
        public static string Dump(this object obj,int maxRecursion=2) {
            return DumpObject(obj, maxRecursion, 0);
        }
        /// <summary>
        /// Writes "Name = value" for each public property and field, then recurses one level deeper
        /// until maxRecursion; members whose read throws, such as indexers read without arguments,
        /// are skipped. Collection values also get one line per element, each element dumped from
        /// level 0 with a limit of recursion + 2, before the collection object itself is dumped.
        /// </summary>
        public static string DumpObject(object obj, int maxRecursion, int recursion = 0) {
            var sb=new StringBuilder();
            if (recursion < maxRecursion) {
                var type = obj.GetType();
                var members = new List<MemberInfo>();
                members.AddRange(type.GetProperties());
                members.AddRange(type.GetFields());
                foreach (var pi in members) {
                    object value=null;
                    try {
                        if (pi is PropertyInfo) {
                            value = ((PropertyInfo)pi).GetValue(obj, null);
                        } else if(pi is FieldInfo) {
                            value = ((FieldInfo)pi).GetValue(obj);
                        }
                    } catch (Exception){
                        continue;
                    }
                    try {
                        string cRecursion = string.Empty;
                        string txRecursion="|   ";
                        string tpRecursion = "|...";
                        // Prefix grows with depth: level 1 gives "|..." and level 2 gives "|
                        // |...", so nested lines sit under their parent.
                        if (recursion > 0) cRecursion = new StringBuilder(tpRecursion).Insert(0,txRecursion,recursion-1).ToString();
                        if (value != null) {
                            var display = value.ToString();
                            // Quoting tells the text "null" apart from a null value, which is
                            // printed bare.
                            if (value is string) display = '"'+display+'"';
                            sb.AppendFormat("{0}{1} = {2}\n", cRecursion, pi.Name, display);
                            try {
                                if(!(value is System.Collections.ICollection)) {
                                    sb.Append(DumpObject(value, maxRecursion, recursion + 1));
                                } else {
                                    int c = 0;
                                    foreach(var el in ((System.Collections.ICollection)value)) {
                                        var name= string.Format("{0}[{1}]", pi.Name,c);
                                        // Element lines sit one level deeper than the collection's
                                        // own line; at level 0 the prefix is "|...".
                                        cRecursion = new StringBuilder(tpRecursion).Insert(0, txRecursion, recursion).ToString();
                                        sb.AppendFormat("{0}{1} = {2}\n", cRecursion, name, el ?? "null");
                                        if (el != null) sb.Append(DumpObject(el, recursion + 2, 0));
                                        c++;
                                    }
                                    sb.Append(DumpObject(value, maxRecursion, recursion + 1));
                                }
                            } catch(Exception) {
                            }
                        } else {
                            sb.AppendFormat("{0}{1} = {2}\n", cRecursion, pi.Name, "null");
                        }

                    } catch (Exception) {
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// MD5 digest rendered by ToHexString as 32 uppercase hex digits.
        /// </summary>
        public static string Checksum(this byte[] arr) {
            string hash = null;
            using (MD5 md5 = MD5.Create()) {
                hash=ToHexString(md5.ComputeHash(arr));
            }
            return hash;
        }
        /// <summary>
        /// Two uppercase digits per byte, so {0x0A, 0xFF} gives "0AFF"; an empty array gives an
        /// empty string.
        /// </summary>
        public static string ToHexString(this byte[] arr) {
            var hex = new StringBuilder();
            foreach(byte b in arr) {
                hex.Append(b.ToString("x2").ToUpper());
            }
            return hex.ToString();
        }
        /// <summary>
        /// Reads two characters at a time, in either case; a trailing odd character is ignored, so
        /// "ABC" gives {0xAB}, and a non-hex pair makes Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] FromHexString(this string str) {
            List<byte> arr = new List<byte>();
            for (int i=0; i<str.Length;i+=2) {
                if(i+1<str.Length) {
                    var dataSubStr = str.Substring(i, 2);
                    byte val = Convert.ToByte(dataSubStr, 16);
                    arr.Add(val);
                }
            }
            return arr.ToArray();
        }
        /// <summary>
        /// Returns the first StringValueAttribute's text on the enum member, or null when it has
        /// none.
        /// </summary>
        public static string GetEnumStringValue(Enum value) {
            string output = null;
            Type type = value.GetType();
            StringValueAttribute[] attribs = type.GetField(value.ToString())?.GetCustomAttributes(typeof(StringValueAttribute), false) as StringValueAttribute[];
            // attribs is null for a combined flag or an undefined number, which has no field.
            if ((attribs != null) && (attribs.Length > 0)) {
                output = attribs[0].Value;
            }
            return output;
        }

        #region culture info
        /// <summary>
        /// Returns the culture name, such as "en-US", from the member's CultureInfoAttribute, or
        /// null when the member carries none.
        /// </summary>
        public static string GetCultureInfoLanguageCode(Enum value) {
            string output = null;
            Type type = value.GetType();
            var attribs = type.GetField(value.ToString()).GetCustomAttributes(typeof(RENLABEX.CloudFlex.Backend.Extensions.CultureInfoAttribute), false) as RENLABEX.CloudFlex.Backend.Extensions.CultureInfoAttribute[];
            if (attribs.Length > 0) {
                output = attribs[0].Value.Name;
            }
            return output;
        }

        public static System.Globalization.CultureInfo GetCultureInfoValue(this Enum value) {
            System.Globalization.CultureInfo output = null;
            Type type = value.GetType();
            var attribs = type.GetField(value.ToString()).GetCustomAttributes(typeof(RENLABEX.CloudFlex.Backend.Extensions.CultureInfoAttribute), false) as RENLABEX.CloudFlex.Backend.Extensions.CultureInfoAttribute[];
            if (attribs.Length > 0) {
                output = attribs[0].Value;
            }
            return output;
        }
        /// <summary>
        /// Sets the UI culture and then the formatting culture of the calling thread only. A null
        /// culture is ignored and exceptions are swallowed, so if the UI setter throws, the
        /// formatting culture stays unchanged.
        /// </summary>
        public static void SetToCurrentThread(this System.Globalization.CultureInfo cultureInfo) {
            if (cultureInfo != null) {
                try {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfo;
                    System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfo;
                } catch (Exception) {
                }
            }
        }
        #endregion

        /// <summary>
        /// The separator goes only between elements, so [1, 2, 3] with ", " gives "1, 2, 3"; an
        /// empty sequence gives an empty string.
        /// </summary>
        public static string Join(this System.Collections.IEnumerable list, string separator) {
            var sb = new StringBuilder();
            var first = true;
            foreach(var o in list) {
                if (!first) {
                    sb.Append(separator);
                } else
                    first = false;
                sb.Append(o.ToString());
            }
            return sb.ToString();
            
        }
        public static string GetDisplayName(this System.Reflection.PropertyInfo pi) {
            var atts = pi?.GetCustomAttributes(typeof(DisplayAttribute), true) as DisplayAttribute[];
            if ((atts != null) && (atts.Length > 0)) {
                return atts[0].GetName();
            }
            return pi.Name;
        }
        /// <summary>
        /// The ?. lets a combined flags value such as "Read, Write", which names no field, fall
        /// back to that text.
        /// </summary>
        public static string GetDisplayName(this Enum value) {
            var pi = value.GetType().GetField(value.ToString());
            var o = pi?.GetCustomAttributes(typeof(DisplayAttribute), false).FirstOrDefault();
            var atts = o as DisplayAttribute;

            if (atts!=null) {
                return atts.GetName();
            }
            return value.ToString();
        }
        // for example : <%= true.ToString("true in CS html (form input)", "false in CS html (form input)") %>
        // returns       true in CS html (form input)
        public static string ToString(this bool value, string trueText, string falseText) {
            return value ? trueText : falseText;
        }

    }
}
