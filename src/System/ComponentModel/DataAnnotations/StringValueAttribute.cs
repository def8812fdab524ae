/*
 * Attribute carrying one fixed string, read back from enum members by GetEnumStringValue.
 */
namespace System.ComponentModel.DataAnnotations {
    public class StringValueAttribute:Attribute {
        private string _value;
        public StringValueAttribute(string value) {
            _value = value;
        }

        public string Value {
            get { return _value; }
        }
    }
}
