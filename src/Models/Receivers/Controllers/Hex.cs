/*
 * A serializable Remote868MHzController subtype with no state of its own; both constructors only
 * forward to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public class Hex :Remote868MHzController
	{
        public Hex()
            : base()
        {
        }

        public Hex(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
