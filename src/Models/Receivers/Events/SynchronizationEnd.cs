/*
 * Event marking the end of a synchronization with its SyncData scope, saved under "Scope" after
 * the base fields; the description key is "FinishSync".
 */
using System;
using System.Runtime.Serialization;
using RENLABEX.CloudFlex.Models.Receivers.Protocols;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class SynchronizationEnd : ReceiverEvent
    {
        public RENLABEX.CloudFlex.Models.Receivers.Protocols.SyncData Scope { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "FinishSync";
        }


        public SynchronizationEnd()
            : base()
        {
        }

        public SynchronizationEnd(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Scope is read with GetByte and then cast to SyncData, so the stored value must
            // convert to a byte.
            Scope = ((RENLABEX.CloudFlex.Models.Receivers.Protocols.SyncData)info.GetByte("Scope"));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Scope", Scope);
        }
    }
}
