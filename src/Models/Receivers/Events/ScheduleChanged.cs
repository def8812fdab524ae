using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ScheduleChanged : ReceiverEvent
    {
        /// <summary>
        /// Number of the changed schedule; not written by GetObjectData.
        /// </summary>
        public int ScheduleNumber { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ScheduleChanged";
        }
    }
}
