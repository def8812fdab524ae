/*
 * Turns a template with brace placeholders into a composite format string, then fills it from an
 * object's public fields or properties by reflection. Parse, called directly or by the string
 * constructor, rewrites each "{...}" to "{0}", "{1}" and so on, and stores a Placeholder per index
 * in Placeholders, so both fields must stay paired by position. Format swaps each index for the
 * text that GetMemberValue builds from the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RENLABEX.CloudFlex.Backend.Extensions
{
   
    public class AdvancedStringFormat
    {
        /// <summary>
        /// One parsed placeholder: the member to read, an optional hint in leading parentheses, and
        /// optional comma-separated parameters after the first colon.
        /// </summary>
        public class Placeholder
        {
            public string Hint { get; set; }

            public string[] Parameters { get; set; }

            public string MemberName { get; set; }
        }

        public string FormattingString;
        public List<Placeholder> Placeholders;

        public AdvancedStringFormat()
        {
        }

        public AdvancedStringFormat(string format)
        {
            Parse(format);
        }

        /// <summary>
        /// A null format leaves both fields untouched; any other format replaces them. Matching
        /// stops at the first closing brace, so braces cannot nest. Example: {(h)Name:"a,b",2}
        /// gives member "Name", hint "h" and parameters "a,b" and "2", and becomes "{0}".
        /// </summary>
        public void Parse(string format)
        {
            if (format == null)
                return;

            int count = 0;
            Placeholders = new List<Placeholder>();
            FormattingString = Regex.Replace(format, @"\{[^}]*}", (match) =>
            {
                var placeh = match.Value;
                string[] memberAndParams = placeh.Substring(1, placeh.Length - 2).Split(new[] { ':' }, 2);

                var p = new Placeholder();
                p.MemberName = memberAndParams[0];
                p.Parameters = memberAndParams.Length > 1 ? SplitParameters(memberAndParams[1]) : null;
                p.Hint = null;

                if (p.MemberName.StartsWith("("))
                {
                    // Text after a second ')' is dropped, and a name with no ')' keeps its leading
                    // '('.
                    memberAndParams = p.MemberName.Substring(1).Split(')');
                    if (memberAndParams.Length > 1)
                    {
                        p.Hint = memberAndParams[0];
                        p.MemberName = memberAndParams[1];
                    }
                }

                if (p.Parameters != null)
                {
                    for (int i = 0; i < p.Parameters.Length; i++)
                    {
                        string v = p.Parameters[i];
                        // Only values wrapped in quotes at both ends lose them; spaces are not
                        // trimmed, so ' "x"' keeps its quotes.
                        if (v.StartsWith("\"") && v.EndsWith("\"") && v.Length >= 2)
                        {
                            string s = v.Substring(1, v.Length - 2);
                            p.Parameters[i] = s;
                        }
                    }
                }

                Placeholders.Add(p);

                return "{" + (count++) + "}";
            }
            );
        }

        /// <summary>
        /// Splits on commas outside double quotes, toggling at each quote. "a," yields "a" and an
        /// empty string, and an empty input yields an empty array.
        /// </summary>
        protected string[] SplitParameters(string input)
        {
            List<String> result = new List<String>();
            int pos = 0;
            bool inString = false;
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == '"')
                    inString = !inString;
                if (input[i] == ',' && !inString)
                {
                    result.Add(input.Substring(pos, i - pos));
                    pos = i + 1;
                }
                if (i == input.Length - 1)
                    result.Add(input.Substring(pos));
            }
            return result.ToArray();
        }

        public string Format(object viewModel)
        {
            // One pass, so a member value that holds "{1}" is not replaced again.
            return Regex.Replace(FormattingString, @"\{(\d+)\}", (match) => GetMemberValue(Placeholders[int.Parse(match.Groups[1].Value)], viewModel));
        }

        /// <summary>
        /// Looks up a public field first, then a public property; a missing member or a null value
        /// gives an empty string. Enum-typed properties are replaced by their GetDisplayName
        /// result, while enum fields are not.
        /// </summary>
        protected string GetMemberValue(Placeholder p, object viewModel)
        {
            object o = null;
            var t = viewModel.GetType();
            var f = t.GetField(p.MemberName);
            if (f != null)
                o = f.GetValue(viewModel);
            else
            {
                var pi = t.GetProperty(p.MemberName);
                if (pi != null)
                {
                    if (pi.PropertyType.IsEnum)
                    {
                        o = ((Enum)pi.GetValue(viewModel)).GetDisplayName();
                    }
                    else
                    {
                        o = pi.GetValue(viewModel);
                    }
                }
            }

            if (o != null)
            {
                if (p.Parameters != null && p.Parameters.Length > 0)
                {
                    // Collections other than strings go to Join with the first parameter, and any
                    // other parameters are ignored.
                    if (o is IEnumerable && !(o is string))
                        return ((IEnumerable)o).Join(p.Parameters[0]);

                    var type = o.GetType();
                    bool isExtension = false;
                    var m = type.GetMethod("ToString", p.Parameters.Length);
                    if (m == null)
                    {
                        isExtension = true;
                        m = type.GetExtensionMethod("ToString", p.Parameters.Length);
                    }
                    if (m != null)
                    {
                        var parameters = new List<object>();
                        var reflectedParameters = m.GetParameters();
                        // An extension method's first reflected parameter is the extended object,
                        // so conversion starts at index 1 and the object is inserted first;
                        // parameter "3" for ToString(this X x, int n) yields the arguments (o, 3).
                        for (int i = (isExtension ? 1 : 0); i < reflectedParameters.Length; i++)
                        {
                            Type targetType = reflectedParameters[i].ParameterType;
                            if (typeof(IConvertible).IsAssignableFrom(targetType))
                                parameters.Add(Convert.ChangeType(p.Parameters[i - (isExtension ? 1 : 0)], targetType));
                        }
                        if (isExtension)
                            parameters.Insert(0, o);
                        return m.Invoke(o, parameters.ToArray()).ToString();
                    }
                }

                return o.ToString();
            }
            else
                return "";
        }

    }
}
