using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerUsed:AbstractRemoteControllerUsedEvent
    {
        /// <summary>
        /// Description key for use of a known remote.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "UsedRemote";
        }
    }
}
