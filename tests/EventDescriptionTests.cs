/*
 * Parses single events from report strings and checks the text each event builds from its own
 * values. ToString must match the event's DescriptionTemplate filled in with the event itself. A
 * culture without its own texts falls back to the neutral ones, and SearchableText ends with the
 * controller type label.
 */
using System.Globalization;
using System.Linq;
using RENLABEX.CloudFlex.Backend.Extensions;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 7: an event describes itself from the Events resources with its own values.
    public class EventDescriptionTests
    {
        /// <summary>
        /// Single requires each report to hold exactly one event among the parsed objects.
        /// </summary>
        private static ReceiverEvent Parse(string report)
        {
            return new Flex868Translator().ParseInboundData(report).OfType<ReceiverEvent>().Single();
        }

        [Fact]
        public void ParsedEventsDescribeThemselvesWithTheirValues()
        {
            // Each report sends all ten event keys from 0801 to 0810, some of them empty.
            var used = Parse("sn=77&0801=5&0802=14122026&0803=101530&0804=1&0805=123456&0806=2&0807=E&0808=A&0809=3&0810=1");
            Assert.Equal("Remote 123456 at position 3 used button 2 for channels 1,3", used.ToString());

            var local = Parse("0801=6&0802=14122026&0803=101531&0804=5&0805=PC-1&0806=&0807=&0808=&0809=&0810=");
            Assert.Equal("Connected locally from PC-1", local.ToString());
            // ToString and formatting the DescriptionTemplate with the event itself must give the
            // same text.
            Assert.Equal(local.ToString(), local.DescriptionTemplate.Format(local));

            var input = Parse("0801=7&0802=&0803=&0804=13&0805=&0806=&0807=&0808=A&0809=&0810=");
            Assert.Equal("Input status changed to Active", input.ToString());
        }

        [Fact]
        public void CultureWithoutResourcesGetsTheNeutralText()
        {
            var e = new ScheduleChanged { ScheduleNumber = 4 };
            // Polish and the invariant culture both get the neutral English text here.
            Assert.Equal("Schedule 4 changed", e.ToString(new CultureInfo("pl")));
            Assert.Equal("The receiver was formatted", new ReceiverFormatted().ToString(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void SearchableTextEndsWithTheControllerTypeLabel()
        {
            var e = Parse("0801=8&0802=&0803=&0804=2&0805=42&0806=&0807=&0808=&0809=1&0810=4");
            Assert.Equal("sn:42;pos:1;rct:Standard 433 MHz", e.SearchableText);
        }

        [Fact]
        public void TimeFormatParametersKeepTheirColons()
        {
            // Only the first colon separates the member name from its parameter, so the format
            // "HH:mm" stays whole as one parameter.
            Assert.Equal(new[] { "HH:mm" }, new AdvancedStringFormat("At {Timestamp:HH:mm}").Placeholders.Single().Parameters);
        }
    }
}
