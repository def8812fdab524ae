/*
 * Connection event that inherits MachineId storage, serialization and the "mid:" SearchableText
 * from AbstractConnectionEvent, adding only the description key "ConnectedLocallyFromAddress".
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class LocalConnectionEstablished : AbstractConnectionEvent
    {
        public LocalConnectionEstablished()
            : base()
        {
        }

        public LocalConnectionEstablished(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ConnectedLocallyFromAddress";
        }
    }
}
