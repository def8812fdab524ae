using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class SchedulesDeactivatedFromLocalInterface : ReceiverEvent
    {
        /// <summary>
        /// Description key for schedules being switched off on the local interface.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "SchedulesDeactivatedFromLocalInterface";
        }
    }
}
