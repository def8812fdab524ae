/*
 * Abstract controller kind that backup code selects by type; it adds no state, and its
 * constructors only forward to ReceiverController.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;

  [Serializable]
  public abstract class RemoteController : ReceiverController
  {
    public RemoteController()
    {
    }

    public RemoteController(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
