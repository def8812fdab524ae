/*
 * Concrete controller under Remote868MHzController with no state of its own; the serialization
 * constructor forwards all reading to the base.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;
  
  [Serializable]
  public class Standard : Remote868MHzController
  {
    public Standard()
    {
    }

    public Standard(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
