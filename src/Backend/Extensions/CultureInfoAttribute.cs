/*
 * Attribute that holds a CultureInfo; the name form resolves it through
 * CultureInfo.GetCultureInfo, which throws CultureNotFoundException for unknown names.
 */
using System;
using System.Globalization;

namespace RENLABEX.CloudFlex.Backend.Extensions
{
    public class CultureInfoAttribute : Attribute
    {
        private CultureInfo _value;

        public CultureInfoAttribute(CultureInfo value)
        {
            _value = value;
        }

        public CultureInfoAttribute(string name)
        {
            _value = CultureInfo.GetCultureInfo(name);
        }

        public CultureInfo Value
        {
            get { return _value; }
        }
    }
}
