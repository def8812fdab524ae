/*
 * Concrete controller under Remote433MHzController with no state of its own; the serialization
 * constructor forwards all reading to the base.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;
  
  [Serializable]
  public class Standard433 : Remote433MHzController
  {
    public Standard433()
    {
    }

    public Standard433(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
