/*
 * Remote-controller event carrying serial number, position and controller type from
 * AbstractRemoteControllerEvent, with no press data; its description key is "AddEditRemote".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerAdded: AbstractRemoteControllerEvent
    {
        public RemoteControllerAdded()
            : base()
        {
        }

        public RemoteControllerAdded(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "AddEditRemote";
        }
    }
}
