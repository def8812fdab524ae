/*
 * A remote-controller-used event with no extra data; everything it serializes and shows in
 * SearchableText comes from AbstractRemoteControllerUsedEvent, and its description key is
 * "ClipExpiredUsed".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipExpiredUsed : AbstractRemoteControllerUsedEvent
    {
        public ClipExpiredUsed()
            : base()
        {
        }

        public ClipExpiredUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ClipExpiredUsed";
        }
    }
}
