using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteConnectionEstablished : AbstractConnectionEvent
    {
        /// <summary>
        /// Description key for a remote connection.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ConnectedRemotely";
        }
    }
}
