/*
 * A serializable Remote868MHzController subtype that declares no state of its own; both
 * constructors only forward to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public class MotionPlus : Remote868MHzController
	{
        public MotionPlus()
            : base()
        {
        }

        public MotionPlus(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
	}
}
