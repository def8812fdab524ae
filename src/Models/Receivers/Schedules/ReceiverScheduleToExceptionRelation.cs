/*
 * Join entity for the many-to-many link between ReceiverSchedule and ReceiverScheduleException,
 * holding both foreign-key ids beside their navigation properties.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    public class ReceiverScheduleToExceptionRelation
    {
        public long Id { get; set; }
        public long Schedule_Id { get; set; }
        public virtual ReceiverSchedule Schedule { get; set; }
        public long ScheduleException_Id { get; set; }
        public virtual ReceiverScheduleException ScheduleException { get; set; }
    }
}
