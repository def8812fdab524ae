/*
 * Checks the fetch commands that Flex868Translator builds. Fetching everything, a chosen set of
 * SyncData flags or one named part each gives a single command under key 82, and cancelling gives
 * a CancelSync command. Single controllers are fetched by Position and single events by InnerId,
 * and fetching one channel is not supported.
 */
using System;
using System.Linq;
using RENLABEX.CloudFlex.Models;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 4: the fetch requests.
    public class FetchRequestTests
    {
        private readonly Flex868Translator t = new Flex868Translator();

        [Fact]
        public void FetchesAskForTheirScope()
        {
            // With no argument, Fetch asks for everything and the command is typed Sync.
            var all = t.Fetch().Single();
            Assert.Equal("&82=o", all.Data);
            Assert.Equal(ReceiverCommandType.Sync, all.Type);
            Assert.Equal("&82=J", t.Fetch(SyncData.Channels | SyncData.Events).Single().Data);
            Assert.Equal(new[] { "&82=A", "&82=B", "&82=D", "&82=H", "&82=P", "&82=`" },
                new[] { t.FetchConfiguration(), t.FetchChannels(), t.FetchControllers(), t.FetchEvents(), t.FetchNetworks(), t.FetchSchedulers() }.Select(c => c.Single().Data));
            var cancel = t.CancelFetch().Single();
            Assert.Equal("&82=@", cancel.Data);
            Assert.Equal(ReceiverCommandType.CancelSync, cancel.Type);
        }

        [Fact]
        public void SingleItemsAreFetchedByPositionOrId()
        {
            Assert.Equal(new[] { "&67=4" }, t.FetchController(new Standard { Position = 4 }).Select(c => c.Data));
            // Events are fetched by InnerId, with one command each in argument order.
            Assert.Equal(new[] { "&68=12", "&68=13" }, t.FetchEvent(new MenuAccessed { InnerId = 12 }, new MenuAccessed { InnerId = 13 }).Select(c => c.Data));
            // Both channel overloads throw NotSupportedException instead of building a command.
            Assert.Throws<NotSupportedException>(() => t.FetchChannel(1));
            Assert.Throws<NotSupportedException>(() => t.FetchChannel(new ReceiverChannel { Number = 1 }));
        }
    }
}
