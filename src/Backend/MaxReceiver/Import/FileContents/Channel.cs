/*
 * Reads a channel record: a 32-bit number, then a field head that is read and discarded, then a
 * 16-bit time.
 */
using System.IO;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    public class Channel
    {
        public uint Number { get; set; }

        public ushort Time { get; set; }

        public void Read(ref BinaryReader reader)
        {
            Number = reader.ReadUInt32Safe();

            FieldHead.ReadFieldHead(ref reader);

            Time = reader.ReadUInt16Safe();
        }
    }

}
