using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllRemoteControllersRemoved : ReceiverEvent
    {
        /// <summary>
        /// Description key for the event of all remotes being deleted.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "DeletedAllRemotesFromReceiver";
        }
    }
}
