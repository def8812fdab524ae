using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipReceived : AbstractRemoteControllerEvent {
        /// <summary>
        /// Description key for receipt of a clip.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ClipReceived";
        }
    }
}
