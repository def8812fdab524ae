/*
 * Base for connection events that carry a MachineId; the id is written and read under "MachineId"
 * after the ReceiverEvent fields, and SearchableText is computed from it rather than stored.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public abstract class AbstractConnectionEvent : ReceiverEvent
    {
        public String MachineId { get; set; }

        public override string SearchableText
        {
            get
            {
                // Only the getter is overridden, so a value assigned to SearchableText, as
                // ReceiverEvent does on deserialization, is stored but never returned here.
                return "mid:" + MachineId;
            }
        }
        public AbstractConnectionEvent()
        {
        }

        public AbstractConnectionEvent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            MachineId = info.GetString("MachineId");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("MachineId", MachineId);
        }
    }
}
