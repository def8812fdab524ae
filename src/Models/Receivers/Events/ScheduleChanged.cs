/*
 * Event carrying the number of a changed schedule, serialized under "ScheduleNumber" after the
 * base fields, with description key "ScheduleChanged".
 */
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
            // GetInt32 throws if the entry is missing, so data without "ScheduleNumber" cannot be
            // read; InputStatusChange, by contrast, falls back to 0.
            ScheduleNumber = info.GetInt32("ScheduleNumber");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ScheduleNumber", ScheduleNumber);
        }

        /// <summary>
        /// Number of the changed schedule.
        /// </summary>
        public int ScheduleNumber { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ScheduleChanged";
        }
    }
}
