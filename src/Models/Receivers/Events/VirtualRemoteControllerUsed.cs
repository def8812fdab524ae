/*
 * Used-event for a remote, inheriting all press data and SearchableText from
 * AbstractRemoteControllerUsedEvent; it adds only the description key "UsedVirtualRemote".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class VirtualRemoteControllerUsed : AbstractRemoteControllerUsedEvent
    {
        public VirtualRemoteControllerUsed()
            : base()
        {
        }

        public VirtualRemoteControllerUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "UsedVirtualRemote";
        }
    }
}
