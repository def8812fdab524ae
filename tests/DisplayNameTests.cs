/*
 * Checks the text that the enum extension methods produce from display resources. A single value
 * shows its label, while a combination of flags shows the enum's own name text. Days of the week
 * have short names joined by spaces, and each language maps to its culture.
 */
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using System;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 8: the enums' display names come from their [Display] resources.
    public class DisplayNameTests
    {
        [Fact]
        public void EnumsShowTheirResourceLabels()
        {
            Assert.Equal("Remote used without authorization", RENLABEX.CloudFlex.Models.Receivers.Events.ReceiverEventType.NoAuthorizationRemoteControllerUsed.GetDisplayName());
            Assert.Equal("Motion Plus", ReceiverControllerType.MotionPlus.GetEnumDescription());
            Assert.Equal("Lock", ReceiverScheduleAction.Lock.GetDisplayName());
            Assert.Equal("Garage", ButtonBackground.Garage.GetDisplayName());
            // GetEnumDescriptions is keyed by the enum's integer value, so 1 and 2 map to the OK
            // and Low labels.
            var states = SystemExtensions.GetEnumDescriptions<RemoteControllerBatteryState>();
            Assert.Equal("OK", states[1]);
            Assert.Equal("Low", states[2]);
        }

        [Fact]
        public void CombinedFlagsFallBackToTheirName()
        {
            // A combined flag value has no label of its own, so its text is the enum's
            // comma-separated name list.
            Assert.Equal("Channels, Events", (BackupContents.Channels | BackupContents.Events).GetDisplayName());
        }

        [Fact]
        public void DaysShowShortNamesOrADash()
        {
            Assert.Equal("Mon Fri", (DaysOfWeek.Monday | DaysOfWeek.Friday).GetShortDisplayName());
            Assert.Equal("Sun", DaysOfWeek.Sunday.GetShortDisplayName());
            // Zero, with no day set, shows a dash instead of an empty string.
            Assert.Equal("-", ((DaysOfWeek)0).GetShortDisplayName());
        }

        [Fact]
        public void LanguagesCarryTheirCulture()
        {
            Assert.Equal("de", AppLanguage.German.GetCultureInfoValue().Name);
            Assert.Equal("Polish", AppLanguage.Polish.GetDisplayName());
        }
    }
}
