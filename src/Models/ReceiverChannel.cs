/*
 * Describes one channel of a receiver and serializes it by hand through ISerializable. It holds
 * the channel's number, mode, double-click flag, description, active state and activation time.
 * The ActivationTime getter ties the time to the mode: a monostable channel always has a value,
 * defaulting to zero, and any other mode always reads null. GetObjectData writes named values and
 * the serialization constructor reads them back under the same names. Id, Receiver_Id and the
 * navigation properties are not written to the stream. SerializationContextInfo is a plain list of
 * recommendation strings with a membership check.
 */
using RENLABEX.CloudFlex.Models.Receivers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.Serialization;
using System.Web;

namespace RENLABEX.CloudFlex.Models
{
    [Serializable]
    public class ReceiverChannel : ISerializable
    {
        [Key]
        public long Id { get; set; }
        public long? Receiver_Id { get; set; }
        public int Number { get; set; }
        public ReceiverChannelMode Mode { get; set; }
        public bool IsDoubleClick { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }

        public TimeSpan? ActivationTime {
            get {
                // The getter writes the normalized value back to the field. A monostable channel
                // with no time reads 00:00:00, and after Mode changes to anything else the next
                // read clears the stored time.
                if (this.Mode == ReceiverChannelMode.Monostable && this._activationTime == null) {
                    this._activationTime = new TimeSpan(0, 0, 0);
                }
                if (this.Mode != ReceiverChannelMode.Monostable && this._activationTime != null) {
                    this._activationTime = null;
                }

                return this._activationTime;
            }
            set {
                this._activationTime = value;
            }
        }

        private TimeSpan? _activationTime;

        public virtual Receiver Receiver { get; set; }
        public virtual ICollection<Receivers.Controllers.ReceiverControllerButton> ButtonsAssigned { get; set; }
        public virtual ICollection<DefaultReceiverButton> DefaultReceiverButtonsAssigned { get; set; }

        public ReceiverChannel(){}

        public ReceiverChannel(SerializationInfo info, StreamingContext context)
        {
            this.Number = info.GetInt32("Number");
            this.Mode = (ReceiverChannelMode)info.GetByte("Mode");
            this.IsDoubleClick = info.GetBoolean("IsDoubleClick");
            this.Description = info.GetString("Description");
            this.IsActive = info.GetBoolean("IsActive");
            // Mode is assigned before this line, so the setter-then-getter sequence sees the right
            // mode; a zero span stored for a non-monostable channel reads back as null.
            this.ActivationTime = (TimeSpan)info.GetValue("ActivationTime", typeof(TimeSpan));
        }

        #region ISerializable Implementation

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Number", this.Number);

            info.AddValue("Mode", this.Mode);
            info.AddValue("IsDoubleClick", this.IsDoubleClick);
            info.AddValue("Description", this.Description);
            info.AddValue("IsActive", this.IsActive);
            // A null time is written as a zero span, so the stream always holds a TimeSpan for the
            // constructor to read.
            info.AddValue("ActivationTime", (this.ActivationTime == null ? new TimeSpan(0, 0, 0) : this.ActivationTime));
        }

        #endregion
    }

    public class SerializationContextInfo : List<string>
    {
        public SerializationContextInfo(params string[] recommendations)
        {
            this.AddRange(recommendations);
        }

        /// <summary>
        /// Exact, case-sensitive match using the list's default string equality.
        /// </summary>
        public bool HasRecommendation(string recommendation)
        {
            return this.Contains(recommendation);
        }
    }
}
