using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class VirtualRemoteControllerUsed : AbstractRemoteControllerUsedEvent
    {
        protected override string GetDescriptionTemplate()
        {
            // Description key for use of a virtual remote.
            return "UsedVirtualRemote";
        }
    }
}
