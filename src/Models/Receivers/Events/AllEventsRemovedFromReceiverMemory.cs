/*
 * Data-free ReceiverEvent whose description key is its own name; unlike AllEventsRemoved it has no
 * case in ReceiverEventFactory's FromEnum or TypeFromEnum switches.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllEventsRemovedFromReceiverMemory : ReceiverEvent
    {
        public AllEventsRemovedFromReceiverMemory()
            : base()
        {
        }

        public AllEventsRemovedFromReceiverMemory(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "AllEventsRemovedFromReceiverMemory";
        }
    }
}
