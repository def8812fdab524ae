/*
 * Checks the extension helpers: placeholder formatting with AdvancedStringFormat, hex conversion,
 * checksums and version text, number parsing that falls back to a default, clamped substrings, and
 * slicing a dictionary of value lists one value per key at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENLABEX.CloudFlex.Backend.Extensions;
using RENLABEX.CloudFlex.Models.Receivers;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 14: the helpers.
    public class HelperTests
    {
        [Fact]
        public void AdvancedStringFormatFillsPlaceholders()
        {
            // Parentheses hold a hint before the member name. Quoted options after a colon choose
            // the text for a bool, and a quoted text after a list member is its separator.
            var f = new AdvancedStringFormat("{(the name)Name}: {Open:\"yes, open\",\"no\"} [{Items:\" + \"}] {Status} {Missing}!");
            Assert.Equal("the name", f.Placeholders[0].Hint);
            Assert.Equal("Name", f.Placeholders[0].MemberName);
            var model = new { Name = "Gate", Open = true, Items = new List<int> { 1, 2 }, Status = ReceiverStatus.Offline };
            // The enum prints by its name, and the unknown member Missing prints as nothing,
            // leaving the space before the "!".
            Assert.Equal("Gate: yes, open [1 + 2] Offline !", f.Format(model));
            Assert.Equal("no", new AdvancedStringFormat("{Open:\"yes, open\",\"no\"}").Format(new { Open = false }));
        }

        [Fact]
        public void HexChecksumAndVersions()
        {
            Assert.Equal("0AFF", new byte[] { 0x0a, 0xff }.ToHexString());
            // Hex digits are read in pairs and the odd trailing C is dropped, so "ABC" gives the
            // single byte 0xAB.
            Assert.Equal(new byte[] { 0xab }, "ABC".FromHexString());
            // The checksum is written as 32 uppercase hex digits.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Encoding.ASCII.GetBytes("abc").Checksum());
            // A version is the value divided by 100 with two decimals: 1234 gives 12.34 and 5
            // gives 0.05, while zero gives ?.??.
            Assert.Equal(new[] { "12.34", "1.23", "0.05", "?.??" }, new[] { 1234, 123, 5, 0 }.Select(v => v.AsVersion()));
        }

        [Fact]
        public void NumbersParseWithDefaultsAndSubstringsAreSafe()
        {
            Assert.Equal(7, "x".ToInt32(7));
            Assert.Equal(12, "12".ToInt32(7));
            // Both "-1" for the 8-bit parse and "70000" for the 16-bit unsigned parse fall back to
            // their defaults.
            Assert.Equal(5, "-1".ToInt8(5));
            Assert.Equal((ushort)3, "70000".ToUInt16(3));
            // Length is clamped to the end of the string, and a negative start is moved to 0.
            Assert.Equal("cdef", "abcdef".SafeSubstring(2, 10));
            Assert.Equal("ab", "abcdef".SafeSubstring(-3, 2));
        }

        [Fact]
        public void SlicingConsumesValuesAndGettersUseDefaults()
        {
            var data = new Dictionary<string, List<string>> { { "a", new List<string> { "1", "2" } }, { "b", new List<string> { "x" } } };
            // Each listed key yields its first value, which is removed from its list. A key whose
            // list runs empty is removed, and a missing key such as c is skipped.
            var first = data.SliceDictionaryForKeys("a", "b", "c");
            Assert.Equal(new[] { "a=1", "b=x" }, first.Select(kv => kv.Key + "=" + kv.Value));
            Assert.Equal(new[] { "a" }, data.Keys);
            var second = data.SliceDictionaryForKeys("a", "b");
            Assert.Equal("2", second["a"]);
            Assert.Empty(data);

            Assert.Equal(4, first.GetValueAsInt32("c", 4));
            // The value "x" under b does not parse, so the default 4 is returned, just as for the
            // missing key c.
            Assert.Equal(4, first.GetValueAsInt32("b", 4));
            Assert.Null(first.GetValueAsInt32N("c"));
            Assert.Equal(1L, first.GetValueAsInt64("a"));
            Assert.True(first.ContainsAllKeys("a", "b"));
            Assert.False(first.ContainsAllKeys("a", "c"));
        }
    }
}
