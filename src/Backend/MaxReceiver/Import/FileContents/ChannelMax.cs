/*
 * Reads an extended channel record in a fixed order: number, time, transient mode and double
 * switch-on. A field head is read and discarded before each value after the first, so the reader
 * ends just past the record.
 */
using System.IO;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    public class ChannelMax
    {
        public uint Number { get; set; }

        public ushort Time { get; set; }

        public char TransientMode { get; set; } // CHAR

        public char DoubleSwitchOn { get; set; } // CHAR

        public void Read(ref BinaryReader reader)
        {
            Number = reader.ReadUInt32Safe();

            FieldHead.ReadFieldHead(ref reader);

            Time = reader.ReadUInt16Safe();

            FieldHead.ReadFieldHead(ref reader);

            TransientMode = reader.ReadCharSafe();

            FieldHead.ReadFieldHead(ref reader);

            DoubleSwitchOn = reader.ReadCharSafe();
        }
    }
}
