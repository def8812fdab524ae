/*
 * Connection event with the same data as LocalConnectionEstablished, inheriting MachineId and its
 * serialization; only the description key "ConnectedRemotely" differs.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class RemoteConnectionEstablished : AbstractConnectionEvent
    {
        public RemoteConnectionEstablished()
            : base()
        {
        }

        public RemoteConnectionEstablished(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override string GetDescriptionTemplate()
        {
            return "ConnectedRemotely";
        }
    }
}
