/*
 * Remote-controller event carrying serial number, position and controller type from
 * AbstractRemoteControllerEvent, with no press data; its description key is "DeletedRemote".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerRemoved : AbstractRemoteControllerEvent
    {
        public RemoteControllerRemoved()
            : base()
        {
        }

        public RemoteControllerRemoved(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "DeletedRemote";
        }
    }
}
