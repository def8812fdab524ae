/*
 * Data-free ReceiverEvent; both constructors forward to the base, so it serializes only
 * ReceiverEvent fields, and its description key is
 * "ReportedAccessMenuOfReceiverFromLocalInterface".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class MenuAccessed : ReceiverEvent
    {
        public MenuAccessed()
            : base()
        {
        }

        public MenuAccessed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ReportedAccessMenuOfReceiverFromLocalInterface";
        }
    }
}
