/*
 * Derives from RemoteControllerUsed rather than the abstract used-event base, so an instance also
 * counts as a RemoteControllerUsed in type checks; it changes only the description key to
 * "NoAuthorizationUsedRemote".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class NoAuthorizationRemoteControllerUsed : RemoteControllerUsed {
        public NoAuthorizationRemoteControllerUsed()
            : base()
        {
        }

        public NoAuthorizationRemoteControllerUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "NoAuthorizationUsedRemote";
        }
    }
}
