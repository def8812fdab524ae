/*
 * Abstract branch of RemoteController that Standard derives from; both constructors only forward,
 * adding nothing to the serialized form.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;

  [Serializable]
  public abstract class Remote868MHzController : RemoteController
  {
    public Remote868MHzController()
    {
    }

    public Remote868MHzController(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
