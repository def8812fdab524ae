/*
 * Abstract ReceiverController layer above Flex868ManualController; it adds no state, and both
 * constructors just forward to ReceiverController.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public abstract class ManualControl : ReceiverController{
        public ManualControl() : base()
        {
        }

        public ManualControl(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
