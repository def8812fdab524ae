/*
 * Checks rules the receiver models keep on their own, with no parsing involved. A MAC change
 * revokes authorization, and status is derived from authorization and last contact. A channel's
 * activation time depends on its mode and splits into minute, second and tenth parts. The
 * controller and event factories map enum values to types and back, and OS version strings map to
 * an enum with a fallback.
 */
using System;
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 13: the rules that the models keep.
    public class ModelRuleTests
    {
        [Fact]
        public void ChangingTheMacClearsAuthorization()
        {
            var r = new Flex868 { Mac = "aa" };
            r.IsAuthorized = true;
            // Assigning the same MAC again leaves authorization in place; only the change to a
            // different value on the next step clears it.
            r.Mac = "aa";
            Assert.True(r.IsAuthorized);
            r.Mac = "bb";
            Assert.False(r.IsAuthorized);
        }

        [Fact]
        public void CurrentStatusFollowsAuthorizationAndContact()
        {
            var r = new Flex868();
            // A fresh receiver is unauthorized whatever its contact time; once authorized, with no
            // contact recorded, it reads as offline.
            Assert.Equal(ReceiverStatus.Unauthorized, r.CurrentStatus);
            r.IsAuthorized = true;
            Assert.Equal(ReceiverStatus.Offline, r.CurrentStatus);
            r.LastCommunicationTime = DateTime.Now;
            Assert.Equal(ReceiverStatus.Online, r.CurrentStatus);
            // Contact ten seconds old already counts as offline while contact just now counts as
            // online, so the cut-off lies between the two.
            r.LastCommunicationTime = DateTime.Now.AddSeconds(-10);
            Assert.Equal(ReceiverStatus.Offline, r.CurrentStatus);
            // An open connection makes the receiver online even though its last contact is stale.
            r.IsConnected = true;
            Assert.Equal(ReceiverStatus.Online, r.CurrentStatus);
        }

        [Fact]
        public void ActivationTimeFollowsTheChannelMode()
        {
            // A monostable channel with no time set reports zero, while a bistable channel reports
            // null even when a time was given.
            Assert.Equal(TimeSpan.Zero, new ReceiverChannel { Mode = ReceiverChannelMode.Monostable }.ActivationTime);
            Assert.Null(new ReceiverChannel { Mode = ReceiverChannelMode.Bistable, ActivationTime = TimeSpan.FromSeconds(3) }.ActivationTime);

            // 65300 ms splits as 1 minute, 5 seconds and 3 tenths (60000 + 5000 + 300), and
            // joining the parts gives 65300 ms back.
            var parts = new ActivationTimeSpan(TimeSpan.FromMilliseconds(65300));
            Assert.Equal(new ushort?[] { 1, 5, 3 }, new[] { parts.Minutes, parts.Seconds, parts.DSeconds });
            Assert.Equal(TimeSpan.FromMilliseconds(65300), parts.ToTimeSpan());
            // Unset parts count as zero, so Seconds = 4 alone gives 4 s; a null span gives null
            // rather than zero.
            Assert.Equal(TimeSpan.FromSeconds(4), new ActivationTimeSpan { Seconds = 4 }.ToTimeSpan());
            Assert.Null(new ActivationTimeSpan(null).ToTimeSpan());
        }

        [Fact]
        public void FactoriesMapTypesBothWays()
        {
            // Every value the factory can build must round-trip through ToEnum and match the type
            // TypeFromEnum names; values with no model yield null and are skipped.
            foreach (ReceiverControllerType t in Enum.GetValues(typeof(ReceiverControllerType)))
            {
                var c = ReceiverControllerFactory.FromEnum(t);
                if (c == null) continue;
                Assert.Equal(t, ReceiverControllerFactory.ToEnum(c));
                Assert.Equal(ReceiverControllerFactory.TypeFromEnum(t), c.GetType());
            }
            Assert.Null(ReceiverControllerFactory.FromEnum(ReceiverControllerType.Unknown));
            Assert.IsType<PhoneController>(ReceiverControllerFactory.FromEnum(ReceiverControllerType.PhoneController));

            var made = 0;
            foreach (ReceiverEventType t in Enum.GetValues(typeof(ReceiverEventType)))
            {
                var e = ReceiverEventFactory.FromEnum(t);
                if (e == null) continue;
                made++;
                Assert.Equal(t, ReceiverEventFactory.ToEnum(e));
                Assert.Equal(ReceiverEventFactory.TypeFromEnum(t), e.GetType());
            }
            // Keeps the loop from passing vacuously: more than twenty event types must be
            // constructible.
            Assert.True(made > 20);
        }

        [Fact]
        public void OsVersionsAreReadWithoutCase()
        {
            Assert.Equal(ControllerOsVersion.Android, ControllerOsVersionHelper.ToControllerOsVersion("Android"));
            Assert.Equal(ControllerOsVersion.Ios, ControllerOsVersionHelper.ToControllerOsVersion("iOS"));
            // An unrecognised string and null both fall back to CloudFlex, and "iOS" maps to Ios
            // although its casing differs from the enum name.
            Assert.Equal(ControllerOsVersion.CloudFlex, ControllerOsVersionHelper.ToControllerOsVersion("other"));
            Assert.Equal(ControllerOsVersion.CloudFlex, ControllerOsVersionHelper.ToControllerOsVersion(null));
        }
    }
}
