using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class LocalConnectionEstablished : AbstractConnectionEvent
    {
        /// <summary>
        /// Description key for a local connection; the base class supplies the machine id.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ConnectedLocallyFromAddress";
        }
    }
}
