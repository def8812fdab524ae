/*
 * Event carrying a BackupContents value, saved under "Contents" after the base fields; the
 * description key "PerformedRestorePointReceiver" is not the class name.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class BackupCreated : ReceiverEvent
	{
        public BackupContents Contents { get; set; }

        public BackupCreated()
            : base()
        {
        }

        public BackupCreated(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Contents is read back with GetByte and then cast to the enum, so the stored value
            // must convert to a byte.
            Contents = ((BackupContents)info.GetByte("Contents"));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Contents", Contents);
        }

        protected override string GetDescriptionTemplate()
		{
			return "PerformedRestorePointReceiver";
		}
	}
}
