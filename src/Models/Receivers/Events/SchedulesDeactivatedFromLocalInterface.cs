/*
 * Data-free ReceiverEvent whose constructors only forward to the base, so it serializes only the
 * ReceiverEvent fields; its description key equals its class name.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class SchedulesDeactivatedFromLocalInterface : ReceiverEvent
    {
        public SchedulesDeactivatedFromLocalInterface()
            : base()
        {
        }

        public SchedulesDeactivatedFromLocalInterface(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "SchedulesDeactivatedFromLocalInterface";
        }
    }
}
