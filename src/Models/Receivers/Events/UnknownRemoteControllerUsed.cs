using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class UnknownRemoteControllerUsed : AbstractRemoteControllerUsedEvent {
        protected override string GetDescriptionTemplate()
        {
            // Description key for use of a remote that the receiver does not know.
            return "UsedNotCreditedRemote";
        }
    }
}
