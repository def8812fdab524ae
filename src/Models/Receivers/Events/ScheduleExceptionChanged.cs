using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ScheduleExceptionChanged : ReceiverEvent
    {
        public ScheduleExceptionChanged()
            : base()
        {
        }

        public ScheduleExceptionChanged(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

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
