/*
 * Event carrying an attempt count, serialized under "Attempts" after the base fields, with
 * description key "ReportedIncorrectAttemptsToEnterPINCode".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class PinViolationDetected : ReceiverEvent
    {

        public int Attempts { get; set; }

        public PinViolationDetected():base()
        {
            // New instances start at 3; the deserializing constructor skips this and takes the
            // stored value instead.
            Attempts = 3;
        }

        public PinViolationDetected(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Attempts = info.GetInt32("Attempts");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Attempts", Attempts);
        }
    

        protected override string GetDescriptionTemplate()
        {
            return "ReportedIncorrectAttemptsToEnterPINCode";
        }
    }
}
