/*
 * Builds one fully populated Flex868 and checks that ReceiverBackupProvider writes it into a
 * backup package under a temporary directory for each instance, then reads it back item by item. A
 * full backup must return the receiver, its channels, one event of every concrete event type,
 * every kind of controller with its buttons, and the schedules with their exception links. A
 * partial backup returns only the chosen part. Verification must reject a file with a foreign
 * object appended, and a remotes-only backup returns just the serials asked for.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using RENLABEX.CloudFlex.Backend;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Jobs 9 and 10: backups of a receiver and of chosen remotes.
    public class BackupTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own directory, which Dispose removes together with its
        /// contents.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cfbackup-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>
        /// Every channel is a new ReceiverChannel carrying only a number, so restored buttons are
        /// compared by channel number rather than by reference.
        /// </summary>
        private static ReceiverControllerButton Button(int number, params int[] channels)
        {
            return new ReceiverControllerButton { Number = number, Channels = new HashSet<ReceiverChannel>(channels.Select(c => new ReceiverChannel { Number = c })) };
        }

        private static Flex868 Receiver()
        {
            var r = new Flex868 { Id = 9, SerialNumber = 1234, Mac = "aa:bb", Description = "Gate", Pin = "1111", DenyNewRemotes = true, GalacticCode = "abcd", FirmwareVersion = 310 };
            r.Channels.Add(new ReceiverChannel { Number = 1, Description = "Gate", Mode = ReceiverChannelMode.Monostable, ActivationTime = TimeSpan.FromSeconds(2) });
            r.Channels.Add(new ReceiverChannel { Number = 2, Description = "Door" });
            // Reflection collects every non-abstract ReceiverEvent type in the model assembly, so
            // a newly added event kind is backed up and restored here without editing the test.
            // Activator needs each of these types to have a parameterless constructor.
            var kinds = typeof(ReceiverEvent).Assembly.GetTypes()
                .Where(t => typeof(ReceiverEvent).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            long id = 0;
            foreach (var t in kinds)
            {
                var e = (ReceiverEvent)Activator.CreateInstance(t);
                // Id and InnerId get the same running number, starting at 1, so every event is
                // distinct.
                e.Id = e.InnerId = ++id;
                r.Events.Add(e);
            }
            // The exact type check matters because OfType also returns types derived from
            // RemoteControllerUsed, and First could otherwise pick one of those.
            var used = r.Events.OfType<RemoteControllerUsed>().First(e => e.GetType() == typeof(RemoteControllerUsed));
            used.SerialNumber = "555";
            used.ChannelsActivated = new[] { 1, 2 };
            used.BatteryState = RemoteControllerBatteryState.Low;
            // Each Single call requires exactly one concrete type of that event class; a derived
            // concrete type would make it throw.
            r.Events.OfType<PinViolationDetected>().Single().Attempts = 5;
            r.Events.OfType<ScheduleChanged>().Single().ScheduleNumber = 4;
            r.Events.OfType<ScheduleExceptionChanged>().Single().ScheduleExceptionNumber = 6;
            var initiated = r.Events.OfType<ActionInitiatedBySchedule>().Single();
            initiated.ScheduleNumber = 7;
            initiated.ChannelsActivated = new[] { 2 };
            r.Events.OfType<ActionBlockedBySchedule>().Single().BlockedChannelsActivation = new[] { 1 };
            // There is one controller of each kind, and the Standard remote holds two buttons on
            // channels 1 and 2, so the restore checks can tell each kind apart.
            r.Controllers = new List<ReceiverController>
            {
                new Flex868ManualController { SerialNumber = "1", Position = 1, Buttons = { Button(1, 1) } },
                new Standard { SerialNumber = "555", Position = 2, Description = "Car", HasRemoteAddLock = true, Buttons = { Button(1, 1), Button(2, 2) } },
                new Hex { SerialNumber = "556", Position = 3 },
                new VirtualController { SerialNumber = "V1", Position = 4 },
                new PhoneController { SerialNumber = "48600100200", Position = 5 },
            };
            var ex = new ReceiverScheduleException { Number = 3, Description = "Xmas", StartDate = new DateTime(2026, 12, 24), EndDate = new DateTime(2026, 12, 26) };
            var s = new ReceiverSchedule { Number = 1, Description = "Night", Time = new TimeSpan(22, 0, 0), DaysOfWeek = DaysOfWeek.Monday, Action = ReceiverScheduleAction.Lock, Channel = new ReceiverChannel { Number = 2 } };
            // The relation points from the schedule to the exception, and the exception is also
            // added to the receiver, so the backup holds both ends.
            s.ExceptionRelations.Add(new ReceiverScheduleToExceptionRelation { Schedule = s, ScheduleException = ex });
            r.Schedules.Add(s);
            r.ScheduleExceptions.Add(ex);
            return r;
        }

        private BackupPackage Backup(Receiver r, BackupContents contents)
        {
            var package = new BackupPackage { ReceiverId = r.Id, Description = "test", Contents = contents };
            new ReceiverBackupProvider().CreateBackup(r, package, dir);
            return package;
        }

        [Fact]
        public void FullBackupRestoresEveryItem()
        {
            var r = Receiver();
            // Casting 255 sets every BackupContents flag, so every part of the receiver is
            // written.
            var package = Backup(r, (BackupContents)255);

            // VerifyBackup is static and checks the package on its own, before any restore.
            Assert.True(ReceiverBackupProvider.VerifyBackup(package));
            var items = new ReceiverBackupProvider().RestoreBackup(package);

            var restored = items.OfType<Flex868>().Single();
            Assert.Equal(1234, restored.SerialNumber);
            Assert.Equal("Gate", restored.Description);
            Assert.Equal("1111", restored.Pin);
            Assert.True(restored.DenyNewRemotes);
            Assert.Equal("abcd", restored.GalacticCode);
            Assert.Equal(new[] { 1, 2 }, items.OfType<ReceiverChannel>().Select(c => c.Number).OrderBy(n => n));
            Assert.Equal(TimeSpan.FromSeconds(2), items.OfType<ReceiverChannel>().Single(c => c.Number == 1).ActivationTime);

            // Event types are compared as lists sorted by name, so their order in the backup does
            // not matter, but a missing or doubled kind fails.
            Assert.Equal(r.Events.Select(e => e.GetType()).OrderBy(t => t.Name), items.OfType<ReceiverEvent>().Select(e => e.GetType()).OrderBy(t => t.Name));
            var used = items.OfType<RemoteControllerUsed>().Single(e => e.GetType() == typeof(RemoteControllerUsed));
            Assert.Equal("555", used.SerialNumber);
            Assert.Equal(new[] { 1, 2 }, used.ChannelsActivated);
            Assert.Equal(RemoteControllerBatteryState.Low, used.BatteryState);
            Assert.Equal(5, items.OfType<PinViolationDetected>().Single().Attempts);
            Assert.Equal(4, items.OfType<ScheduleChanged>().Single().ScheduleNumber);
            Assert.Equal(6, items.OfType<ScheduleExceptionChanged>().Single().ScheduleExceptionNumber);
            // The test joins ScheduleNumber and ChannelsList with a space, so schedule 7
            // activating channel 2 must read "7 2".
            Assert.Equal("7 2", items.OfType<ActionInitiatedBySchedule>().Select(e => e.ScheduleNumber + " " + e.ChannelsList).Single());
            Assert.Equal("1", items.OfType<ActionBlockedBySchedule>().Single().ChannelsList);

            Assert.Single(items.OfType<Flex868ManualController>());
            var remote = items.OfType<Standard>().Single();
            Assert.Equal("Car", remote.Description);
            Assert.True(remote.HasRemoteAddLock);
            Assert.Equal(new[] { 1, 2 }, remote.Buttons.Select(b => b.Number).OrderBy(n => n));
            Assert.Equal(2, remote.Buttons.Single(b => b.Number == 2).Channels.Single().Number);
            Assert.Single(items.OfType<Hex>());
            Assert.Equal("V1", items.OfType<VirtualController>().Single().SerialNumber);
            Assert.Equal("48600100200", items.OfType<PhoneController>().Single().SerialNumber);

            // The schedule's object links come back as numbers: exception 3 in ExceptionNumbers
            // and channel 2 in ChannelNumber.
            var schedule = items.OfType<ReceiverSchedule>().Single();
            Assert.Equal(new[] { 3 }, schedule.ExceptionNumbers);
            Assert.Equal(2, schedule.ChannelNumber);
            Assert.Equal(ReceiverScheduleAction.Lock, schedule.Action);
            Assert.Equal(new DateTime(2026, 12, 24), items.OfType<ReceiverScheduleException>().Single().StartDate);
        }

        [Fact]
        public void PartialBackupHoldsOnlyItsPart()
        {
            var package = Backup(Receiver(), BackupContents.Channels);
            var items = new ReceiverBackupProvider().RestoreBackup(package);
            // With only the Channels flag, the restore yields exactly the two channels and nothing
            // else, not even the receiver.
            Assert.Equal(2, items.Count);
            Assert.All(items, i => Assert.IsType<ReceiverChannel>(i));
        }

        [Fact]
        public void ForeignObjectDoesNotVerify()
        {
            var package = Backup(Receiver(), BackupContents.Channels);
            // A serialized List<string> is appended after the existing contents, so the file still
            // starts with the backup but ends with an object of a type the backup does not use.
            using (var f = package.GetWriteStream(false))
            {
                f.Seek(0, SeekOrigin.End);
                new BinaryFormatter().Serialize(f, new List<string> { "x" });
            }
            Assert.False(ReceiverBackupProvider.VerifyBackup(package));
        }

        [Fact]
        public void SelectedRemotesComeBackAlone()
        {
            var package = new BackupPackage { ReceiverId = 9, Description = "remotes", Contents = (BackupContents)255 };
            var provider = new ReceiverBackupProvider();
            // Only the remotes with serials 555 and V1 go into the package, even though Contents
            // has every flag set.
            provider.CreateBackupSelectedRemotes(Receiver(), package, new List<string> { "555", "V1" }, dir);

            var remotes = provider.GetRemotesFromBackupFile(package);
            // Serials are sorted before comparing, so their order in the file does not matter.
            Assert.Equal(new[] { "555", "V1" }, remotes.Select(c => c.SerialNumber).OrderBy(s => s));
        }
    }
}
