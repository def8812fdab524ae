/*
 * Checks how Flex868Translator.GetCommandsToSend takes commands from a receiver's queue. Each call
 * hands out only the oldest command not marked awaiting and removes it from the queue, while
 * awaiting commands stay. When there is nothing to send, the answer is a single ping and pingOnly
 * is set. A disconnected receiver loses its volatile commands.
 */
using System;
using System.Linq;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 6: queued commands are handed out.
    public class CommandQueueTests
    {
        private readonly Flex868Translator t = new Flex868Translator();

        private static Flex868 Online(params ReceiverCommand[] commands)
        {
            // Each queue starts on an authorized, connected receiver; the offline test clears
            // IsConnected afterwards.
            var r = new Flex868 { Mac = "aa", IsAuthorized = true, IsConnected = true };
            foreach (var c in commands) r.Commands.Add(c);
            return r;
        }

        private static ReceiverCommand Command(string data, int age, bool awaiting = false, bool isVolatile = false)
        {
            // Age is counted in minutes before now, so a larger age means an older command.
            return new ReceiverCommand(data) { Timestamp = DateTime.Now.AddMinutes(-age), IsAwaiting = awaiting, IsVolatile = isVolatile };
        }

        [Fact]
        public void OldestNonAwaitingCommandGoesFirstAndLeavesTheQueue()
        {
            // "old" is three minutes old and goes ahead of "new"; "waiting" is older still but is
            // skipped because it is awaiting.
            var r = Online(Command("new", 1), Command("old", 3), Command("waiting", 5, awaiting: true));
            bool pingOnly;
            var sent = t.GetCommandsToSend(r, out pingOnly);
            Assert.False(pingOnly);
            Assert.Equal(new[] { "old" }, sent.Select(c => c.Data));
            Assert.Equal(new[] { "new", "waiting" }, r.Commands.Select(c => c.Data).OrderBy(d => d));

            Assert.Equal(new[] { "new" }, t.GetCommandsToSend(r, out pingOnly, null).Select(c => c.Data));
        }

        [Fact]
        public void EmptyQueueAnswersWithAPing()
        {
            bool pingOnly;
            var sent = t.GetCommandsToSend(Online(Command("waiting", 1, awaiting: true)), out pingOnly, null);
            Assert.True(pingOnly);
            Assert.Equal("&87=1", sent.Single().Data);
        }

        [Fact]
        public void VolatileCommandsAreDroppedWhileOffline()
        {
            var r = Online(Command("volatile", 2, isVolatile: true), Command("kept", 1));
            r.IsConnected = false;
            bool pingOnly;
            // The volatile command is dropped rather than sent, the kept one is sent, and the
            // queue is left empty.
            Assert.Equal(new[] { "kept" }, t.GetCommandsToSend(r, out pingOnly, null).Select(c => c.Data));
            Assert.Empty(r.Commands);
        }
    }
}
