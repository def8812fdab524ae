using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class NoAuthorizationRemoteControllerUsed : RemoteControllerUsed {
        /// <summary>
        /// Inherits all remote-used data; only the description key differs.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "NoAuthorizationUsedRemote";
        }
    }
}
