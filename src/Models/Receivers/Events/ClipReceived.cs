/*
 * Remote-controller event without press data: it inherits serial number, position and controller
 * type from AbstractRemoteControllerEvent and adds only the "ClipReceived" description key.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipReceived : AbstractRemoteControllerEvent {
        public ClipReceived()
            : base()
        {
        }

        public ClipReceived(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ClipReceived";
        }
    }
}
