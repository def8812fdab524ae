/*
 * Builds models and turns them into receiver commands with Flex868Translator. The command data is
 * joined into one report and parsed back, and the tests check that every setting survives the
 * round trip. Back is the shared helper for that path, so each command's Data must be a fragment
 * the string parser accepts when simply concatenated. The tests also pin down what the send side
 * changes or drops on the way. Line breaks become CR LF, long descriptions are cut and ampersands
 * vanish. Out-of-range numbers, invalid ids and empty clear calls produce no command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 2: what the settings commands write parses back to the same settings.
    public class SettingsCommandTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own translator.
        /// </summary>
        private readonly Flex868Translator t = new Flex868Translator();

        private List<object> Back(List<ReceiverCommand> commands)
        {
            // No separator is added between commands, so the parse depends on the command data
            // alone to keep their fields apart.
            return t.ParseInboundData(string.Concat(commands.Select(c => c.Data)));
        }

        private static HashSet<ReceiverChannel> Channels(params int[] numbers)
        {
            // Only the number is set, because the tests compare channels by number alone.
            return new HashSet<ReceiverChannel>(numbers.Select(n => new ReceiverChannel { Number = n }));
        }

        [Fact]
        public void ReceiverSettingsComeBack()
        {
            // The description holds a bare line feed, which comes back as CR LF.
            var r = new Flex868 { Description = "Main gate\nleft", Pin = "1234", FirmwareVersion = 310, NetworkMode = ReceiverNetworkMode.WL, GalacticCode = "abcd",
                DenyNewRemotes = true, IsPinActive = true, DoNotSendOfflineEvents = true, AutoClockSync = true, IsSummerTime = true, AutoSummerTimeChange = true };
            var back = (Flex868)Back(t.SendReceiver(r)).Single();
            Assert.Equal("Main gate\r\nleft", back.Description);
            Assert.Equal("1234", back.Pin);
            Assert.Equal(310, back.FirmwareVersion);
            Assert.Equal(ReceiverNetworkMode.WL, back.NetworkMode);
            Assert.Equal("abcd", back.GalacticCode);
            Assert.True(back.DenyNewRemotes && back.IsPinActive && back.DoNotSendOfflineEvents && back.AutoClockSync && back.IsSummerTime && back.AutoSummerTimeChange);

            // A 70-character description comes back cut to 60.
            r.Description = new string('x', 70);
            Assert.Equal(60, ((Flex868)Back(t.SendReceiver(r)).Single()).Description.Length);
        }

        [Fact]
        public void ChannelsInRangeComeBackAndOthersAreSkipped()
        {
            var c = new ReceiverChannel { Number = 2, Description = "Side door", Mode = ReceiverChannelMode.Monostable, ActivationTime = TimeSpan.FromMilliseconds(65300), IsActive = true, IsDoubleClick = true };
            // Channels 5 and 0 give no command, so the single command covers channel 2 alone.
            var commands = t.SendChannel(c, new ReceiverChannel { Number = 5 }, new ReceiverChannel { Number = 0 });
            Assert.Single(commands);
            var back = (ReceiverChannel)Back(commands).Single();
            Assert.Equal(2, back.Number);
            Assert.Equal("Side door", back.Description);
            Assert.Equal(ReceiverChannelMode.Monostable, back.Mode);
            // 65300 ms must survive the tenths-of-a-second encoding exactly.
            Assert.Equal(TimeSpan.FromMilliseconds(65300), back.ActivationTime);
            Assert.True(back.IsActive && back.IsDoubleClick);
        }

        [Fact]
        public void ControllersComeBack()
        {
            var remote = new Standard { Position = 3, SerialNumber = "123456", Description = "Blue car", HasAdministrationLock = true };
            remote.Buttons.Add(new ReceiverControllerButton { Number = 1, Channels = Channels(1, 3) });
            remote.Buttons.Add(new ReceiverControllerButton { Number = 4, Channels = Channels(2) });
            var manual = new Flex868ManualController();
            // The manual controller's button has no number and sends its three input status texts
            // along with its channel set.
            manual.Buttons.Add(new ReceiverControllerButton { Channels = Channels(2, 4), ActivationTime = TimeSpan.FromSeconds(5), UseAscendingSlope = false,
                InputStatusDescription = "Gate", InputStatusActiveDescription = "Open", InputStatusInactiveDescription = "Closed" });

            // Both controllers go out in one call and come back as separate models of their own
            // types.
            var back = Back(t.SendController(remote, manual));

            var r = back.OfType<Standard>().Single();
            Assert.Equal(3, r.Position);
            Assert.Equal("123456", r.SerialNumber);
            Assert.Equal("Blue car", r.Description);
            Assert.True(r.HasAdministrationLock);
            // A lock left unset comes back false.
            Assert.False(r.HasRemoteAddLock);
            Assert.Equal(new[] { 1, 3 }, r.Buttons.Single(b => b.Number == 1).Channels.Select(ch => ch.Number));
            Assert.Equal(new[] { 2 }, r.Buttons.Single(b => b.Number == 4).Channels.Select(ch => ch.Number));
            // Only the two buttons that were sent return, and no empty buttons are added.
            Assert.Equal(2, r.Buttons.Count);

            var m = back.OfType<Flex868ManualController>().Single().Buttons.Single();
            Assert.Equal(new[] { 2, 4 }, m.Channels.Select(ch => ch.Number));
            Assert.Equal(TimeSpan.FromSeconds(5), m.ActivationTime);
            Assert.False(m.UseAscendingSlope);
            Assert.Equal(new[] { "Gate", "Open", "Closed" }, new[] { m.InputStatusDescription, m.InputStatusActiveDescription, m.InputStatusInactiveDescription });
        }

        [Fact]
        public void SchedulesAndExceptionsComeBack()
        {
            // An ampersand would split the report, so it comes back removed, leaving two spaces
            // between the words.
            var s = new ReceiverSchedule { Number = 2, Description = "Night & day", IsActive = true, Time = new TimeSpan(7, 30, 0), DaysOfWeek = DaysOfWeek.Monday | DaysOfWeek.Friday,
                Action = ReceiverScheduleAction.Lock, Channel = new ReceiverChannel { Number = 3 } };
            // Each relation points back at the schedule, and exception numbers 2, 8 and 16 must
            // return in that order.
            foreach (var n in new[] { 2, 8, 16 })
                s.ExceptionRelations.Add(new ReceiverScheduleToExceptionRelation { Schedule = s, ScheduleException = new ReceiverScheduleException { Number = n } });
            var e = new ReceiverScheduleException { Number = 5, Description = "Xmas\nEve", StartDate = new DateTime(2026, 12, 24), EndDate = new DateTime(2026, 12, 26), EveryYear = true };

            var back = Back(t.SendSchedule(s).Concat(t.SendScheduleException(e)).ToList());

            var bs = back.OfType<ReceiverSchedule>().Single();
            Assert.Equal(2, bs.Number);
            Assert.Equal("Night  day", bs.Description);
            Assert.True(bs.IsActive);
            Assert.Equal(new TimeSpan(7, 30, 0), bs.Time);
            Assert.Equal(DaysOfWeek.Monday | DaysOfWeek.Friday, bs.DaysOfWeek);
            Assert.Equal(ReceiverScheduleAction.Lock, bs.Action);
            Assert.Equal(3, bs.Channel.Number);
            Assert.Equal(new[] { 2, 8, 16 }, bs.ExceptionRelations.Select(x => x.ScheduleException.Number));

            var be = back.OfType<ReceiverScheduleException>().Single();
            Assert.Equal(5, be.Number);
            // As with the receiver, the line feed returns as CR LF.
            Assert.Equal("Xmas\r\nEve", be.Description);
            Assert.Equal(e.StartDate, be.StartDate);
            Assert.Equal(e.EndDate, be.EndDate);
            Assert.True(be.EveryYear);
        }

        [Fact]
        public void ClearingAndRemovalReadBackAsEmptySlots()
        {
            var removed = new ReceiverSchedule { Number = 6, Description = "Old", RemovePending = true, Channel = new ReceiverChannel { Number = 1 } };
            var removedException = new ReceiverScheduleException { Number = 7, RemovePending = true };
            // Clearing slots by number and sending models marked RemovePending both read back as
            // empty slots at those numbers.
            var back = Back(t.SendScheduleClear(4).Concat(t.SendScheduleExceptionClear(3)).Concat(t.SendSchedule(removed)).Concat(t.SendScheduleException(removedException)).ToList());
            Assert.Equal(new[] { 4, 6 }, back.OfType<ReceiverSchedule>().Where(x => x.IsEmpty).Select(x => x.Number).OrderBy(n => n));
            Assert.Equal(new[] { 3, 7 }, back.OfType<ReceiverScheduleException>().Where(x => x.IsEmpty).Select(x => x.Number).OrderBy(n => n));
            // Calling the clear with no numbers gives no commands at all.
            Assert.Empty(t.SendScheduleClear());
        }

        [Fact]
        public void EventsComeBackAndOnlyValidIdsAreSent()
        {
            var used = new RemoteControllerUsed { InnerId = 7, Timestamp = new DateTime(2026, 12, 14, 10, 15, 30), SerialNumber = "123456", Position = 3,
                RemoteControllerType = ReceiverControllerType.Standard, ButtonNumber = 2, ChannelsActivated = new[] { 1, 3 }, BatteryState = RemoteControllerBatteryState.Ok };
            // A low battery and an empty channel list must also round-trip.
            var low = new RemoteControllerUsed { InnerId = 8, SerialNumber = "1", Position = 1, ChannelsActivated = new int[0], BatteryState = RemoteControllerBatteryState.Low };
            // Ids 50000 and 0 are rejected, so five events give three commands.
            var commands = t.SendEvent(used, low, new AllRemoteControllersRemoved { InnerId = 9 }, new MenuAccessed { InnerId = 50000 }, new MenuAccessed { InnerId = 0 });
            Assert.Equal(3, commands.Count);

            var back = Back(commands);
            var u = back.OfType<RemoteControllerUsed>().Single(x => x.InnerId == 7);
            Assert.Equal(used.Timestamp, u.Timestamp);
            Assert.Equal("123456", u.SerialNumber);
            Assert.Equal(3, u.Position);
            // The controller type, set only on this event, comes back as well.
            Assert.Equal(ReceiverControllerType.Standard, u.RemoteControllerType);
            Assert.Equal(2, u.ButtonNumber);
            Assert.Equal(new[] { 1, 3 }, u.ChannelsActivated);
            Assert.Equal(RemoteControllerBatteryState.Ok, u.BatteryState);
            Assert.Equal(RemoteControllerBatteryState.Low, back.OfType<RemoteControllerUsed>().Single(x => x.InnerId == 8).BatteryState);
            Assert.Equal(9, back.OfType<AllRemoteControllersRemoved>().Single().InnerId);
        }
    }
}
