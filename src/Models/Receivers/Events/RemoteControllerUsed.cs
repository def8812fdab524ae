/*
 * Concrete used-event with button, battery and channel data from AbstractRemoteControllerUsedEvent
 * and description key "UsedRemote"; NoAuthorizationRemoteControllerUsed derives from it.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerUsed:AbstractRemoteControllerUsedEvent
    {
        public RemoteControllerUsed()
            : base()
        {
        }

        public RemoteControllerUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "UsedRemote";
        }
    }
}
