/*
 * Writes a small binary file in the layout that ImportRemotesFromMaxReciverProvider reads, then
 * checks the remotes and texts it returns. Each record is a 16-bit id and a 16-bit size followed
 * by its data, and a remote record nests numbered fields. A description record follows the remote
 * it belongs to. A missing file makes ReadFile return false and leaves GetRemotes empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using RENLABEX.CloudFlex.Backend.MaxReceiver.Import;
using Xunit;

namespace RENLABEX.CloudFlex.Tests
{
    // Job 12: remotes imported from a Max receiver file.
    public class MaxImportTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(file);
        }

        /// <summary>
        /// BinaryWriter writes little-endian, so each head is the id's two bytes followed by the
        /// size's two bytes.
        /// </summary>
        private static void Head(BinaryWriter w, ushort id, int size)
        {
            w.Write(id);
            w.Write((ushort)size);
        }

        private static void Remote(BinaryWriter w, uint position, uint serial, ushort mask, byte copyLock)
        {
            // After the record head come the position, then the serial, a fixed value under field
            // 2, the button mask and the copy lock flag, each as a nested field.
            Head(w, 0x8001, 21);
            w.Write(position);
            Head(w, 1, 4); w.Write(serial);
            Head(w, 2, 2); w.Write((ushort)7);
            Head(w, 3, 2); w.Write(mask);
            Head(w, 4, 1); w.Write(copyLock);
        }

        private static void Text(BinaryWriter w, ushort id, string text)
        {
            Head(w, id, text.Length);
            w.Write(Encoding.ASCII.GetBytes(text));
        }

        private ImportRemotesFromMaxReciverProvider Read()
        {
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // Three 16-bit values form the file header ahead of the first record.
                w.Write((ushort)1); w.Write((ushort)0); w.Write((ushort)2);
                Remote(w, 3, 123456, 0x0321, 1);
                Text(w, 0x8003, "Car");
                // With bit 30 set on its serial, this remote is returned only by GetRemotes(true),
                // and its serial is reported without that bit.
                Remote(w, 4, 654321 | (1u << 30), 0x0001, 0);
                Text(w, 0x8003, "Alien");
                // A remote with serial 0 is left out even when all remotes are requested.
                Remote(w, 5, 0, 0x0001, 0);
                Text(w, 0x8003, "Empty");
                Text(w, 0x8004, "Max");
                Text(w, 0x0001, "Gate");
                // An unknown record id does not stop the read, so ReadFile still returns true.
                Text(w, 0x7777, "skip");
            }
            var provider = new ImportRemotesFromMaxReciverProvider();
            Assert.True(provider.ReadFile(file));
            return provider;
        }

        [Fact]
        public void RemotesComeWithTheirButtons()
        {
            var remote = Read().GetRemotes().Single();
            Assert.Equal("123456", remote.SerialNumber);
            Assert.Equal(3, remote.Position);
            Assert.Equal("Car", remote.Description);
            // A copy lock byte of 1 sets HasRemoteAddLock.
            Assert.True(remote.HasRemoteAddLock);
            Assert.Equal(new[] { 1, 2, 3, 4 }, remote.Buttons.Select(b => b.Number));
            // Read from the low end, the mask 0x0321 has the four-bit groups 1, 2, 3 and 0. For
            // buttons 1 to 4 these become channel 1, channel 2, channels 1 and 2, and no channel.
            Assert.Equal(new[] { "1", "2", "1,2", "" }, remote.Buttons.Select(b => string.Join(",", b.Channels.Select(c => c.Number))));
        }

        [Fact]
        public void AlienRemotesOnlyOnRequestAndMissingFileReadsFalse()
        {
            var provider = Read();
            Assert.Equal("Max", provider.ReceiverIdentificatorRawData);
            // Text under record 0x0001 is kept as a channel description, and text under 0x8004 as
            // the receiver identifier.
            Assert.Equal(new[] { "Gate" }, provider.ChannelsDescriptionsRawData);
            var all = provider.GetRemotes(true);
            Assert.Equal(new[] { "123456", "654321" }, all.Select(r => r.SerialNumber));
            Assert.Equal("Alien", all[1].Description);

            var missing = new ImportRemotesFromMaxReciverProvider();
            Assert.False(missing.ReadFile(file + ".missing"));
            Assert.Empty(missing.GetRemotes(true));
        }
    }
}
