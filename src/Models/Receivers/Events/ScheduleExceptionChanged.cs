using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ScheduleExceptionChanged : ReceiverEvent
    {
        /// <summary>
        /// Number of the changed schedule exception; not written by GetObjectData.
        /// </summary>
        public int ScheduleExceptionNumber { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ScheduleExceptionChanged";
        }
    }
}
