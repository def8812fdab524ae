/*
 * Concrete serializable ManualControl subtype with no members of its own; both constructors
 * forward to ManualControl, so the base decides what is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public class Flex868ManualController: ManualControl
	{
        public Flex868ManualController()
            : base()
        {
        }

        public Flex868ManualController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
