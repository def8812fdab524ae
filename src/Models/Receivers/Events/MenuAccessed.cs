using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class MenuAccessed : ReceiverEvent
    {
        /// <summary>
        /// Description key for access to the receiver menu from the local interface.
        /// </summary>
        protected override string GetDescriptionTemplate()
        {
            return "ReportedAccessMenuOfReceiverFromLocalInterface";
        }
    }
}
