/*
 * Feeds hand-built receiver reports to Flex868Translator and checks the models it returns. The
 * string overload takes key=value pairs joined by '&', while the dictionary overloads take values
 * already split per key. Every overload returns a flat list of mixed models, which the tests pick
 * apart by type. Repeated key groups, such as each run of event fields after sn, become one model
 * per group. Empty or malformed groups are either kept as empty slots or dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLABEX.CloudFlex.Helpers;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Bootloader;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 1: a receiver's report parses into the models.
    public class ParseReceiverReportTests
    {
        /// <summary>
        /// The plus in Main+gate reads back as a space, and the two sn=77 groups each carry a full
        /// set of event fields, the second with most of them empty.
        /// </summary>
        private const string Report =
            "0101=Main+gate&0102=1234&0103=310&0104=1&0105=K&0106=abcd" +
            "&0301=Gate&0302=1&0303=653&0304=C" +
            "&sn=77&0801=5&0802=14122026&0803=101530&0804=1&0805=123456&0806=2&0807=E&0808=A&0809=3&0810=3" +
            "&sn=77&0801=6&0802=14122026&0803=101531&0804=5&0805=PC-1&0806=&0807=&0808=&0809=&0810=";

        [Fact]
        public void ReportGivesReceiverChannelAndEvents()
        {
            var result = new Flex868Translator().ParseInboundData(Report);

            var r = result.OfType<Flex868>().Single();
            Assert.Equal("Main gate", r.Description);
            Assert.Equal("1234", r.Pin);
            // The firmware field is read as a number, so 310 arrives as an int rather than text.
            Assert.Equal(310, r.FirmwareVersion);
            Assert.Equal("abcd", r.GalacticCode);
            Assert.True(r.IsGalacticCodeActive);
            // 'K' = 64 + 1 + 2 + 8
            Assert.True(r.DenyNewRemotes && r.IsPinActive && r.AutoClockSync);
            Assert.False(r.DoNotSendOfflineEvents || r.IsSummerTime);

            var c = result.OfType<ReceiverChannel>().Single();
            Assert.Equal(1, c.Number);
            Assert.Equal("Gate", c.Description);
            Assert.Equal(ReceiverChannelMode.Monostable, c.Mode);
            // 653 tenths of a second is 65.3 s, which is the 65300 ms asserted here.
            Assert.Equal(TimeSpan.FromMilliseconds(65300), c.ActivationTime);
            Assert.True(c.IsActive && c.IsDoubleClick);

            var used = result.OfType<RemoteControllerUsed>().Single();
            Assert.Equal(5, used.InnerId);
            // The event date field runs day, month, year (14122026) and the time field hours,
            // minutes, seconds (101530).
            Assert.Equal(new DateTime(2026, 12, 14, 10, 15, 30), used.Timestamp);
            Assert.Equal("123456", used.SerialNumber);
            Assert.Equal(2, used.ButtonNumber);
            Assert.Equal(new[] { 1, 3 }, used.ChannelsActivated);
            Assert.Equal(3, used.Position);
            // The serial given by sn ahead of the event fields is copied onto the event.
            Assert.Equal(77, used.ReceiverSerialNumber);
            Assert.Equal(RemoteControllerBatteryState.Ok, used.BatteryState);

            // Empty fields in the second event do not stop it from being built; only its inner id
            // and machine id are checked.
            var local = result.OfType<LocalConnectionEstablished>().Single();
            Assert.Equal(6, local.InnerId);
            Assert.Equal("PC-1", local.MachineId);
            // Exactly four models come back, so nothing extra is made for the sn keys or the empty
            // fields.
            Assert.Equal(4, result.Count);
        }

        [Fact]
        public void DictionaryOverloadsParseTheSameReport()
        {
            var single = new Dictionary<string, string> { { "ver", "310" }, { "ssid", "home" }, { "type", "2" } };
            // With one string per key the result is a ReceiverBasicInfo, and the type value 2 is
            // cast straight to ReceiverNetworkMode.
            var info = (ReceiverBasicInfo)new Flex868Translator().ParseInboundData(single).Single();
            Assert.Equal(310, info.FirmwareVersion);
            Assert.Equal("home", info.Ssid);
            Assert.Equal((ReceiverNetworkMode)2, info.NetworkMode);

            var lists = new Dictionary<string, List<string>> { { "82", new List<string> { "C", "B" } } };
            // Each list entry under the one key becomes its own SynchronizationEnd, in list order.
            var ends = new Flex868Translator().ParseInboundData(lists).Cast<SynchronizationEnd>().ToList();
            Assert.Equal(new[] { SyncData.Configuration | SyncData.Channels, SyncData.Channels }, ends.Select(e => e.Scope).ToArray());
        }

        [Fact]
        public void EachReportSectionGivesItsModel()
        {
            // One report holds a manual controller, a restart event, a bootloader notice, a
            // network scan, a schedule and a schedule exception, and each section must give its
            // own model.
            var result = new Flex868Translator().ParseInboundData(
                "0201=C&0202=5&0203=1&0204=In,put&0205=On&0206=Off" +
                "&87=3&9901=7&9902=0" +
                "&0B01=3&0B02=home&0B03=-60&0B04=aa:bb&0B05=6&0B06=O" +
                "&0D01=2&0D02=Night&0D03=1&0D04=0730&0D05=06&0D06=1&0D07=3&0D08=BA@" +
                "&0E01=1&0E02=Xmas&0E03=20261224&0E04=20261226&0E05=A");

            var manual = result.OfType<Flex868ManualController>().Single();
            var button = manual.Buttons.Single();
            Assert.Equal(new[] { 1, 2 }, button.Channels.Select(ch => ch.Number));
            Assert.Equal(TimeSpan.FromSeconds(5), button.ActivationTime);
            Assert.False(button.UseAscendingSlope);
            // The comma in the input text survives because this field is exempt from comma
            // splitting.
            Assert.Equal("In,put", button.InputStatusDescription);

            Assert.IsType<ReceiverRestarted>(result.OfType<ReceiverEvent>().Single());
            Assert.Equal(7, result.OfType<EnteredBootloaderModeEvent>().Single().BootloaderVersion);

            var net = result.OfType<ReceiverNetworks>().Single().AvailableNetworks.Single();
            Assert.Equal("home", net.Ssid);
            // A negative signal strength keeps its sign.
            Assert.Equal(-60, net.Rssi);
            Assert.True(net.HasWps && net.HasModeB && net.HasModeG && net.HasModeN);

            var s = result.OfType<ReceiverSchedule>().Single();
            Assert.Equal("Night", s.Description);
            // 0730 reads as hours and minutes, giving 7:30.
            Assert.Equal(new TimeSpan(7, 30, 0), s.Time);
            Assert.Equal(3, s.Channel.Number);
            Assert.Equal(new[] { 2, 7 }, s.ExceptionRelations.Select(x => x.ScheduleException.Number));

            var ex = result.OfType<ReceiverScheduleException>().Single();
            // Dates in this section run year, month, day (20261224), unlike the event date in the
            // first report.
            Assert.Equal(new DateTime(2026, 12, 24), ex.StartDate);
            Assert.Equal(new DateTime(2026, 12, 26), ex.EndDate);
            Assert.True(ex.EveryYear);
        }

        [Fact]
        public void EmptySlotsBadDatesAndZeroSerialsFollowTheRules()
        {
            // Schedule 4 has a number and nothing else, exception 3 likewise, and exception 5 has
            // a start date with letters in it.
            var result = new Flex868Translator().ParseInboundData(
                "0D01=4&0D02=&0D03=&0D04=&0D05=&0D06=&0D07=&0D08=" +
                "&0E01=3&0E02=&0E03=&0E04=&0E05=" +
                "&0E01=5&0E02=Bad&0E03=2026ab01&0E04=20260102&0E05=@");
            Assert.True(result.OfType<ReceiverSchedule>().Single(s => s.Number == 4).IsEmpty);
            // Only exception 3 comes back, because the one with an unreadable date is dropped
            // rather than kept as an empty slot.
            Assert.True(result.OfType<ReceiverScheduleException>().Single().IsEmpty);

            // Keys 0701 to 0737 are all set to 1 except 0702, which is set to 0; with that value
            // the whole controller block yields no model.
            var keys = Enumerable.Range(1, 37).Select(i => "07" + i.ToString("00"));
            var controller = keys.ToDictionary(k => k, k => "1");
            controller["0702"] = "0";
            Assert.Empty(new Flex868Translator().ParseInboundData(controller));
        }

        [Fact]
        public void CommasStayOnlyInTextFields()
        {
            // Commas split a value into a list except in the text fields 0101, 0301, 0737 and
            // 0204, so 0801 becomes two values.
            var p = HttpInputParseHelper.Parse("0101=a,b&0301=c,d&0737=e,f&0204=g,h&0801=1,2");
            Assert.Equal(new[] { "a,b" }, p["0101"]);
            Assert.Equal(new[] { "c,d" }, p["0301"]);
            Assert.Equal(new[] { "e,f" }, p["0737"]);
            Assert.Equal(new[] { "g,h" }, p["0204"]);
            Assert.Equal(new[] { "1", "2" }, p["0801"]);
        }
    }
}
