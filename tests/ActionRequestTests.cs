/*
 * Checks the exact data strings that Flex868Translator builds for action requests, comparing each
 * one whole, so any change to a key, separator or value order fails here. Most requests yield a
 * single command. Controller removal yields one command per controller, and removing all remotes
 * yields three, the last typed RemoveAllControllers. The schedule test checks that clearing covers
 * only the numbers the receiver already holds, unless every slot is asked for.
 */
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 3: the data of the action requests.
    public class ActionRequestTests
    {
        private readonly Flex868Translator t = new Flex868Translator();

        [Fact]
        public void ActionRequestsCarryTheirData()
        {
            // The boolean ping gives "&87=1", while a ping built from a receiver gives "&87=0" and
            // has the Ping type.
            Assert.Equal("&87=1", t.SendPing(true).Single().Data);
            var pings = t.SendPing(new Flex868());
            Assert.Equal("&87=0", pings.Single().Data);
            Assert.Equal(ReceiverCommandType.Ping, pings.Single().Type);

            Assert.Equal("&81=EV1", t.RequestChannelActivation("V1", new ReceiverChannel { Number = 1 }, new ReceiverChannel { Number = 3 }).Single().Data);
            Assert.Equal("&81=B", t.RequestChannelActivation(null, 2).Single().Data);
            Assert.Equal("&81=a0000000B50CAAD68", t.RequestChannelActivationFromClip("+48600100200", new ReceiverChannel { Number = 1 }).Single().Data);

            // Each controller is removed by its Position, not its serial number, with one command
            // each in argument order.
            Assert.Equal(new[] { "&86=2", "&86=5" }, t.RequestControllerRemove(new Standard { Position = 2 }, new Hex { Position = 5 }).Select(c => c.Data));
            var all = t.RequestAllRemoteControllersRemove();
            Assert.Equal(new[] { "&86=A", "&86=V", "&86=X" }, all.Select(c => c.Data));
            Assert.Equal(ReceiverCommandType.RemoveAllControllers, all.Last().Type);

            Assert.Equal("&84=", t.RequestClockUpdate().Single().Data);
            // Network fields that are not set are still sent empty, so all six keys from 0C01 to
            // 0C06 appear, in that order.
            Assert.Equal("&0C01=home&0C02=secret&0C03=&0C04=10.0.0.5&0C05=&0C06=", t.RequestConnectToNetwork("home", "secret", ip: "10.0.0.5").Single().Data);
            Assert.Equal("&0A50=1", t.RequestAllEventsRemove().Single().Data);
        }

        [Fact]
        public void ClearingAllSchedulesCoversKnownOrEverySlot()
        {
            var r = new Flex868();
            r.Schedules.Add(new ReceiverSchedule { Number = 3 });
            r.ScheduleExceptions.Add(new ReceiverScheduleException { Number = 2 });

            // Without the second argument only schedule 3, the one the receiver holds, is cleared;
            // with true, 30 commands cover every slot.
            Assert.StartsWith("&0D01=3&", t.RequestAllSchedulesRemove(r).Single().Data);
            Assert.Equal(30, t.RequestAllSchedulesRemove(r, true).Count);
            Assert.StartsWith("&0E01=2&", t.RequestAllScheduleExceptionsRemove(r).Single().Data);
            // Each of the 16 exception slots is cleared by sending its number with the four other
            // fields left empty.
            Assert.Equal(Enumerable.Range(1, 16).Select(n => "&0E01=" + n + "&0E02=&0E03=&0E04=&0E05="), t.RequestAllScheduleExceptionsRemove(r, true).Select(c => c.Data));
        }
    }
}
