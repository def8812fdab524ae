/*
 * BinaryReader reads that return zero or '\0' instead of reading when the reader is null or its
 * stream position has reached the stream length. The check reads Position and Length, so the base
 * stream must support both.
 */
namespace System.IO {
    public static class IOExtensions {
        public static ushort ReadUInt16Safe(this BinaryReader reader) {
            if (reader != null && reader.BaseStream.Position < reader.BaseStream.Length) return reader.ReadUInt16();
            return 0;
        }
        public static uint ReadUInt32Safe(this BinaryReader reader) {
            if (reader != null && reader.BaseStream.Position < reader.BaseStream.Length) return reader.ReadUInt32();
            return 0;
        }
        public static char ReadCharSafe(this BinaryReader reader) {
            if (reader != null && reader.BaseStream.Position < reader.BaseStream.Length) return reader.ReadChar();
            return '\0';
        }
        public static byte ReadByteSafe(this BinaryReader reader) {
            if (reader != null && reader.BaseStream.Position < reader.BaseStream.Length) return reader.ReadByte();
            return 0;
        }


    }
}
