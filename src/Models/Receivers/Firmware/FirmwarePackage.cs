/*
 * Abstract firmware package entity with version fields and a list of target receivers; subclasses
 * supply TotalSize and ReadBlock, which returns one FirmwarePackageBlock holding data, its address
 * and a flag marking the final block.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace RENLABEX.CloudFlex.Models.Receivers.Firmware {
    public abstract class FirmwarePackage {
        [Key]
        public long Id { get; set; }
        public string Name { get; set; }
        public string ReleaseNotes { get; set; }
        public System.DateTime ReleaseDate { get; set; }
        public int Version { get; set; }
        public int? CustomSubVersion { get; set; }
        public int? MinimalPreviousVersion { get; set; }
        public abstract long TotalSize { get; }
        public string FilePath { get; set; }
        public bool IsActive { get; set; }
        public bool IsDedicated { get; set; }
        public virtual List<Receiver> TargetReceivers { get; set; }
        /// <summary>
        /// Always returns the runtime class name; the empty setter discards any assigned value.
        /// </summary>
        public string Discriminator {
            get { return GetType().Name; }
            set { }
        }

        public abstract FirmwarePackageBlock ReadBlock(long from, int length);
    }

    public class FirmwarePackageBlock
    {
        public byte[] Data { get; set; }
        public int Address { get; set; }
        public bool IsLast { get; set; }
    }
}
