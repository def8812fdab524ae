using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllEventsRemoved : ReceiverEvent
    {
        /// <summary>
        /// Description key for the event of all events being deleted.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "DeletedAllEventsFromReceiver";
        }
    }
}
