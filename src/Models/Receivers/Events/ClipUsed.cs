using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ClipUsed : AbstractRemoteControllerUsedEvent
    {
        /// <summary>
        /// Description key for use of a clip.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ClipUsed";
        }
    }
}
