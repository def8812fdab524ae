/*
 * Event recording a receiver input status and the receiver's serial number, both serialized after
 * the base fields; the status is read back through GetByte and cast to ReceiverInputStatus.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class InputStatusChange : ReceiverEvent {

        public InputStatusChange():base()
        {
        }

        public RENLABEX.CloudFlex.Models.Receivers.ReceiverInputStatus InputStatus { get; set; }

        public int ReceiverSerialNumber { get; set; }


        public InputStatusChange(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InputStatus = ((RENLABEX.CloudFlex.Models.Receivers.ReceiverInputStatus)info.GetByte("InputStatus"));
            // GetInt32 throws when the key is absent, and the catch sets 0 instead, so data
            // lacking "ReceiverSerialNumber" still deserializes; InputStatus has no such fallback.
            try { ReceiverSerialNumber = info.GetInt32("ReceiverSerialNumber"); } catch { ReceiverSerialNumber = 0; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("InputStatus", InputStatus);
            info.AddValue("ReceiverSerialNumber", ReceiverSerialNumber);
        }


        protected override string GetDescriptionTemplate()
        {
            return "InputStatusChange";
        }
    }
}
