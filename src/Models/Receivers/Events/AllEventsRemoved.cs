/*
 * Event with no data beyond ReceiverEvent; its only behaviour is the description key
 * "DeletedAllEventsFromReceiver", which differs from the class name.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllEventsRemoved : ReceiverEvent
    {
        public AllEventsRemoved()
            : base()
        {
        }

        public AllEventsRemoved(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "DeletedAllEventsFromReceiver";
        }
    }
}
