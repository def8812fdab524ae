/*
 * Event derived from ReceiverStatusInfoEvent, which adds nothing over ReceiverEvent; GetObjectData
 * just calls the base, so only ReceiverEvent fields are serialized, and the description key is
 * "ReceiverRestarted".
 */
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [System.Serializable]
    public class ReceiverRestarted : ReceiverStatusInfoEvent
    {
        public ReceiverRestarted()
            : base()
        {
        }

        public ReceiverRestarted(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        protected override string GetDescriptionTemplate()
        {
            return "ReceiverRestarted";
        }
    }
}
