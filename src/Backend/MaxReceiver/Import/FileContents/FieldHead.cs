/*
 * Header in front of each record and each nested value of the receiver file: a 16-bit id followed
 * by a 16-bit size of the data that follows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed. Suppression is OK here.")]
    public class FieldHead
    {
        /// <summary>
        /// Record id
        /// </summary>
        public uint Id_uint { get; set; }

        /// <summary>
        /// Bytes size after head
        /// </summary>        
        public uint Size { get; set; }

        /// <summary>
        /// Record id
        /// </summary>
        public FieldHeaders Id { get; set; }

        /// <summary>
        /// Id_uint keeps the raw number. The cast to FieldHeaders also keeps values that match no
        /// member, and ReadFile's switch sends those to its default skip.
        /// </summary>
        public void Read(ref BinaryReader reader)
        {
            Id_uint = reader.ReadUInt16Safe();
            Size = reader.ReadUInt16Safe();
            Id = (FieldHeaders)Id_uint;
        }

        /// <summary>
        /// Convenience for callers that only need to move past a head or read its size.
        /// </summary>
        public static FieldHead ReadFieldHead(ref BinaryReader reader)
        {
            var head = new FieldHead();
            head.Read(ref reader);
            return head;
        }
    }

}
