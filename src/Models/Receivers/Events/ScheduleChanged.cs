using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ScheduleChanged : ReceiverEvent
    {
        public ScheduleChanged()
            : base()
        {
        }

        public ScheduleChanged(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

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
