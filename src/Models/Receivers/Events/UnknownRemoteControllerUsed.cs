/*
 * Used-event for a remote, inheriting all press data and SearchableText from
 * AbstractRemoteControllerUsedEvent; the description key is "UsedNotCreditedRemote", not the class
 * name.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class UnknownRemoteControllerUsed : AbstractRemoteControllerUsedEvent {
        public UnknownRemoteControllerUsed()
            : base()
        {
        }

        public UnknownRemoteControllerUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "UsedNotCreditedRemote";
        }
    }
}
