/*
 * Entity for one timed action on a receiver: at Time on the days in DaysOfWeek it applies Action
 * to a channel. It links to schedule exceptions through ReceiverScheduleToExceptionRelation rows.
 * Serialization records the channel and the exceptions by number only. GetObjectData writes
 * Channel?.Number and the Number of each related exception. The serialization constructor rebuilds
 * fresh ReceiverChannel and ReceiverScheduleException objects carrying just those numbers, with no
 * ids. Id, Receiver_Id, Channel_Id, the pending flags and IsEmpty are not serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    [Serializable]
    public class ReceiverSchedule : ISerializable
    {
        #region Properties
        public long Id { get; set; }

        public long Receiver_Id { get; set; }

        public virtual Receiver Receiver { get; set; }

        public int Number { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }

        public TimeSpan Time { get; set; }

        public DaysOfWeek DaysOfWeek { get; set; }

        public bool IncludeExceptions { get; set; }

        public ReceiverScheduleAction Action { get; set; }

        public long Channel_Id { get; set; }

        public virtual ReceiverChannel Channel { get; set; }

        public int ChannelNumber { get; set; }
        
        public bool SyncPending { get; set; }

        public bool RemovePending { get; set; }

        public bool IsEmpty { get; set; }

        public virtual ICollection<ReceiverScheduleToExceptionRelation> ExceptionRelations
        {
            get;
            set;
        } = new HashSet<ReceiverScheduleToExceptionRelation>();


        public List<int> ExceptionNumbers { get; set; } = new List<int>();
        #endregion

        #region .ctor

        public ReceiverSchedule()
        {

        }
        #endregion

        #region .ctor used in serialization
        public ReceiverSchedule(SerializationInfo info, StreamingContext context)
        {
            Number = info.GetInt32(nameof(Number));
            Description = info.GetString(nameof(Description));
            IsActive = info.GetBoolean(nameof(IsActive));
            Time = (TimeSpan)info.GetValue(nameof(Time), typeof(TimeSpan));
            // DaysOfWeek and Action are read back as bytes while GetObjectData writes the enum
            // values, so both enums need values that fit in a byte.
            DaysOfWeek = (DaysOfWeek)info.GetByte(nameof(DaysOfWeek));
            Action = (ReceiverScheduleAction)info.GetByte(nameof(Action));
            ChannelNumber = info.GetInt32(nameof(ChannelNumber));

            Channel = new ReceiverChannel() { Number = ChannelNumber };

            // Replaces the initial empty list. ExceptionNumbers is filled only here, and
            // GetObjectData does not read it.
            ExceptionNumbers = (List<int>)info.GetValue(nameof(ExceptionNumbers), typeof(List<int>));

            // Each number adds a new relation object. The HashSet compares relations by reference,
            // so a repeated number yields two relations to two separate exception objects.
            foreach (int exceptionNumber in ExceptionNumbers)
            {
                ExceptionRelations.Add(new ReceiverScheduleToExceptionRelation
                {
                    Schedule = this,
                    ScheduleException = new ReceiverScheduleException
                    {
                        Number = exceptionNumber
                    }
                });
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Number), Number);
            info.AddValue(nameof(Description), Description);
            info.AddValue(nameof(IsActive), IsActive);
            info.AddValue(nameof(Time), Time);
            info.AddValue(nameof(DaysOfWeek), DaysOfWeek);
            info.AddValue(nameof(Action), Action);
            info.AddValue(nameof(ChannelNumber), Channel?.Number);
            // Numbers come from ExceptionRelations, so a relation whose ScheduleException is null
            // makes this throw NullReferenceException.
            info.AddValue(nameof(ExceptionNumbers), ExceptionRelations.Select(x => x.ScheduleException.Number).ToList());
        }
        #endregion
    }
}
