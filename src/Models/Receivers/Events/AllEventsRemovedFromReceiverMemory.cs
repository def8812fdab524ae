using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class AllEventsRemovedFromReceiverMemory : ReceiverEvent
    {
        /// <summary>
        /// Description key for the event of the receiver's own event memory being cleared.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "AllEventsRemovedFromReceiverMemory";
        }
    }
}
