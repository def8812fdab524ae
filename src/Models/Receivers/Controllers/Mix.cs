/*
 * A serializable Remote868MHzController subtype with no state of its own; both constructors only
 * forward to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public class Mix :Remote868MHzController
	{
        public Mix()
            : base()
        {
        }

        public Mix(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
