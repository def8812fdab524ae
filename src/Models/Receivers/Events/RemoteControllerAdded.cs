using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteControllerAdded: AbstractRemoteControllerEvent
    {
        /// <summary>
        /// The same key is used for adding and for editing a remote.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "AddEditRemote";
        }
    }
}
