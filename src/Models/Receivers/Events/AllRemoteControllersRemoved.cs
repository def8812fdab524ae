/*
 * Data-free ReceiverEvent whose description key is "DeletedAllRemotesFromReceiver"; both
 * constructors forward to the base, so it serializes only the ReceiverEvent fields.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllRemoteControllersRemoved : ReceiverEvent
    {
        public AllRemoteControllersRemoved()
            : base()
        {
        }

        public AllRemoteControllersRemoved(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "DeletedAllRemotesFromReceiver";
        }
    }
}
