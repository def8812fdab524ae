/*
 * Event carrying the number of a changed schedule exception, serialized under
 * "ScheduleExceptionNumber" after the base fields, with description key
 * "ScheduleExceptionChanged".
 */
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
            // GetInt32 throws if the entry is missing, so data without "ScheduleExceptionNumber"
            // cannot be read by this constructor; there is no default fallback here.
            ScheduleExceptionNumber = info.GetInt32("ScheduleExceptionNumber");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ScheduleExceptionNumber", ScheduleExceptionNumber);
        }

        /// <summary>
        /// Number of the changed schedule exception.
        /// </summary>
        public int ScheduleExceptionNumber { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ScheduleExceptionChanged";
        }
    }
}
