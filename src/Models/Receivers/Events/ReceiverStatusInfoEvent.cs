/*
 * Abstract layer between ReceiverEvent and ReceiverRestarted; it adds no members, and both
 * constructors forward to ReceiverEvent.
 */
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    public abstract class ReceiverStatusInfoEvent: ReceiverEvent
    {
        public ReceiverStatusInfoEvent() : base()
        {
        }

        public ReceiverStatusInfoEvent(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
