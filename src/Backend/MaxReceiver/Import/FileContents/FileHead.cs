/*
 * File header read once before the records: id, size and version as three 16-bit reads, with Id
 * cast from the raw number as in FieldHead.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed. Suppression is OK here.")]
    public class FileHead
    {
        /// <summary>
        /// Record id
        /// </summary>
        public uint Id_uint { get; set; }

        /// <summary>
        /// Record id
        /// </summary>
        public FieldHeaders Id { get; set; }

        /// <summary>
        /// Bytes size after head
        /// </summary>        
        public uint Size { get; set; }
        public uint Version { get; set; }

        public void Read(ref BinaryReader reader)
        {
            Id_uint = reader.ReadUInt16Safe();
            Size = reader.ReadUInt16Safe();
            Version = reader.ReadUInt16Safe();
            Id = (FieldHeaders)Id_uint;
        }

        /// <summary>
        /// The parsed head is dropped and none of its values are checked, so this only moves the
        /// reader past the header; call Read on an instance to keep the values.
        /// </summary>
        public static void ReadFileHead(ref BinaryReader reader)
        {
            var head = new FileHead();
            head.Read(ref reader);
        }
    }

}
