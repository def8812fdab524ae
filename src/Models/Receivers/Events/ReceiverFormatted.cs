/*
 * Data-free ReceiverEvent; its GetObjectData override only calls the base, so it writes the same
 * entries as ReceiverEvent, and its description key "ReceiverFormated" is not the class name.
 */
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [System.Serializable]
    public class ReceiverFormatted : ReceiverEvent
    {
        public ReceiverFormatted()
            : base()
        {
        }

        public ReceiverFormatted(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        protected override string GetDescriptionTemplate()
        {
            return "ReceiverFormated";
        }
    }
}
