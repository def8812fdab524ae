/*
 * Describes one stored backup file (its Path, owning receiver, contents, size and lock flag) and
 * opens FileStreams on that Path. The caller owns and disposes each returned stream.
 */
using System;
using System.IO;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    public class BackupPackage
    {
        public long Id { get; set; }

        public String Description { get; set; }

        public String Path { get; set; }

        public long ReceiverId { get; set; }

        public DateTime CreationTime { get; set; }

        public BackupContents Contents { get; set; }

        public bool IsLocked { get; set; }

        public long Size { get; set; }
	
        public BackupPackage()
        {
            IsLocked = false;
            // Local time, not UTC, taken when the object is built.
            CreationTime = DateTime.Now;
        }

        /// <summary>
        /// Opens for reading only; a missing file at Path throws.
        /// </summary>
        public FileStream GetReadStream()
        {
            return new FileStream(Path, FileMode.Open, FileAccess.Read);
        }

        public FileStream GetWriteStream(bool truncate = true)
        {   
            FileMode mode = FileMode.OpenOrCreate;

            // Create empties an existing file. OpenOrCreate keeps its bytes, so writing fewer
            // bytes than the file held leaves the old tail in place.
            if (truncate)
                mode = FileMode.Create;
            return new FileStream(Path, mode, FileAccess.Write);
        }
    }
}
