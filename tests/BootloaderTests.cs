/*
 * Checks the bootloader commands that Flex868Translator builds and how it parses the receiver's
 * bootloader answers. Going out, the value of key 9901 differs per operation, and addresses are
 * sent halved as six hex digits. Coming in, every answer carries the bootloader version in 9901,
 * and the 9902 value picks the message type.
 */
using System.Linq;
using RENLABEX.CloudFlex.Models.Receivers;
using RENLABEX.CloudFlex.Models.Receivers.Bootloader;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 5: the firmware bootloader exchange.
    public class BootloaderTests
    {
        private readonly Flex868Translator t = new Flex868Translator();

        [Fact]
        public void BootloaderCommandsCarryHalvedAddressAndHexData()
        {
            Assert.Equal("&9901=0", t.StartBootloadMode().Single().Data);
            // Address 513 is halved to 256, which is 0x100 and is sent as 000100.
            var read = t.ReadBootloadCode(513).Single();
            Assert.Equal("&9901=1&9902=000100", read.Data);
            Assert.Equal(ReceiverCommandType.ReadBootloadCode, read.Type);
            // 0xFFE halved is 0x7FF, and the two data bytes are sent as uppercase hex, 0AFF.
            Assert.Equal("&9901=2&9902=0007FF&9903=0AFF", t.WriteBootloadCode(0xFFE, new byte[] { 0x0a, 0xff }).Single().Data);
            Assert.Equal("&9901=3", t.EraseBootloadCode().Single().Data);
            Assert.Equal("&9901=8", t.ExitBootloadMode().Single().Data);
        }

        [Fact]
        public void BootloaderAnswersParseIntoTheirMessages()
        {
            // Each answer is parsed with 9901=5 in front of it; the empty one leaves only that
            // key, which parses as a ping.
            var answers = new[] { "9902=0", "9902=1&9903=0AFF", "9902=2", "9902=3", "9902=4", "" }
                .SelectMany(a => t.ParseInboundData("9901=5&" + a)).ToList();
            Assert.Equal(new[] { typeof(EnteredBootloaderModeEvent), typeof(ReadedCodeBlock), typeof(CodeBlockReceivedEvent), typeof(ErasedMemoryEvent), typeof(CodeBlockReceivedEvent), typeof(BootloaderPingEvent) },
                answers.Select(a => a.GetType()));
            Assert.All(answers.Cast<BootloaderMessage>(), m => Assert.Equal(5, m.BootloaderVersion));
            Assert.Equal(new byte[] { 0x0a, 0xff }, ((ReadedCodeBlock)answers[1]).Data);
            // 9902=2 gives a received block with IsOk true, while 9902=4 gives the same type with
            // IsOk false.
            Assert.True(((CodeBlockReceivedEvent)answers[2]).IsOk);
            Assert.False(((CodeBlockReceivedEvent)answers[4]).IsOk);
        }
    }
}
