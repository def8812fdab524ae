/*
 * Abstract base of the receiver events: an entity with key Id, an optional receiver foreign key,
 * timestamp, inner id and searchable text, plus custom ISerializable support. Both serialization
 * paths handle Timestamp, InnerId and SearchableText only when the context's
 * SerializationContextInfo has the "Backup" recommendation; with no context object they assume
 * "Backup".
 */
using System;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public abstract class ReceiverEvent : AbstractEvent, ISerializable
    {
        [Key]
        public long Id { get; set; }
        public Nullable<long> Receiver_Id { get; set; }
        public DateTime Timestamp { get; set; }
        public long InnerId { get; set; }
        public virtual string SearchableText { get; set; }
        /// <summary>
        /// ScriptIgnore keeps the Receiver navigation out of JavaScriptSerializer output.
        /// </summary>
        [ScriptIgnore]
        public virtual Receiver Receiver { get; set; }
        public bool IsTransient { get; set; }

        public ReceiverEvent()
            : base()
        {
            // Only this constructor stamps the local time; deserialized events take it from the
            // data, or keep DateTime.MinValue when the Backup branch is skipped.
            Timestamp = DateTime.Now;
        }

        public ReceiverEvent(SerializationInfo info, StreamingContext context)
        {
            SerializationContextInfo c = context.Context != null ? (SerializationContextInfo)context.Context : new SerializationContextInfo("Backup");
            if (c.HasRecommendation("Backup"))
            {
                Timestamp = info.GetDateTime("Timestamp");
                InnerId = info.GetInt64("InnerId");
                SearchableText = info.GetString("SearchableText");
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationContextInfo c = context.Context != null ? (SerializationContextInfo)context.Context : new SerializationContextInfo("Backup");
            if (c.HasRecommendation("Backup"))
            {
                info.AddValue("Timestamp", Timestamp);
                info.AddValue("InnerId", InnerId);
                info.AddValue("SearchableText", SearchableText);
            }
        }
    }
}
