using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerRemoved : AbstractRemoteControllerEvent
    {
        /// <summary>
        /// Description key for deleting a remote.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "DeletedRemote";
        }
    }
}
