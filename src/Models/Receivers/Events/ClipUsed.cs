/*
 * A remote-controller-used event with no extra data; serialization and SearchableText come from
 * AbstractRemoteControllerUsedEvent, and its description key is "ClipUsed".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipUsed : AbstractRemoteControllerUsedEvent
    {
        public ClipUsed()
            : base()
        {
        }

        public ClipUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ClipUsed";
        }
    }
}
