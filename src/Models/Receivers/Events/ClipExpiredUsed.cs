using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipExpiredUsed : AbstractRemoteControllerUsedEvent
    {
        /// <summary>
        /// Description key for use of an expired clip.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ClipExpiredUsed";
        }
    }
}
