/*
 * Entity for a receiver button: its number, name, description, activation time, slope flag,
 * background, input-status binding and linked channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Backend.EntityFramework;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [Serializable]
    [DeleteOnNullProperty("Receiver_Id")]
    public class DefaultReceiverButton
    {
        [Key]
        public long Id { get; set; }

        /// <summary>
        /// Nullable because it is the property named by DeleteOnNullProperty; Receiver is its
        /// navigation counterpart.
        /// </summary>
        public long? Receiver_Id { get; set; }
        public virtual Receiver Receiver { get; set; }
        public string Description { get; set; }
        public int Number { get; set; }
        public TimeSpan ActivationTime { get; set; }
        public bool UseAscendingSlope { get; set; }
        public virtual List<ReceiverChannel> Channels { get; set; }
        public string Name { get; set; }
        public ButtonBackground Background { get; set; }
        public bool IsInputStatusBound { get; set; }
    }
}
