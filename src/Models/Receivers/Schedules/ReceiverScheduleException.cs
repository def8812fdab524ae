/*
 * Entity for a dated range on a receiver, from StartDate to EndDate, optionally repeating
 * EveryYear; schedules refer to it through ReceiverScheduleToExceptionRelation rows. Serialization
 * carries Number, Description, the two dates and EveryYear. Ids, Receiver, the pending flags,
 * IsEmpty and ScheduleRelations are not carried. ScheduleRelations starts as an empty set on both
 * constructors, so a deserialized exception has no links until they are added.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;

namespace RENLABEX.CloudFlex.Models.Receivers.Schedules
{
    [Serializable]
    public class ReceiverScheduleException : ISerializable
    {
        #region Properties
        public long Id { get; set; }

        public long Receiver_Id { get; set; }

        public virtual Receiver Receiver { get; set; }

        /// <summary>
        /// Serialized ReceiverSchedule data refers to exceptions by this number, not by Id, so it
        /// has to identify the exception within its receiver.
        /// </summary>
        public int Number { get; set; }

        public string Description { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public bool EveryYear { get; set; }

        public bool SyncPending { get; set; }

        public bool RemovePending { get; set; }

        public bool IsEmpty { get; set; }
        
        public virtual ICollection<ReceiverScheduleToExceptionRelation> ScheduleRelations
        {
            get;
            set;
        } = new HashSet<ReceiverScheduleToExceptionRelation>();
        #endregion
        
        #region .ctor
        public ReceiverScheduleException()
        {

        }
        #endregion

        #region .ctor used in serialization
        public ReceiverScheduleException(SerializationInfo info, StreamingContext context) : base()
        {
            Number = info.GetInt32(nameof(Number));
            Description = info.GetString(nameof(Description));
            StartDate = info.GetDateTime(nameof(StartDate));
            EndDate = info.GetDateTime(nameof(EndDate));
            EveryYear = info.GetBoolean(nameof(EveryYear));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Number), Number);
            info.AddValue(nameof(Description), Description);
            info.AddValue(nameof(StartDate), StartDate);
            info.AddValue(nameof(EndDate), EndDate);
            info.AddValue(nameof(EveryYear), EveryYear);
        }
        #endregion
    }
}
