/*
 * Abstract branch of RemoteController that Standard433 derives from; both constructors only
 * forward, so it adds nothing to the serialized form.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;

  [Serializable]
  public abstract class Remote433MHzController : RemoteController
  {
    public Remote433MHzController()
    {
    }

    public Remote433MHzController(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
