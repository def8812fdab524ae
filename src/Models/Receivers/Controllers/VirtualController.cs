/*
 * Controller deriving straight from ReceiverController, not RemoteController, and marked
 * IOnlyCloudController. Backups handle it in its own section, and it serializes only base data.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Runtime.Serialization;
  
  [Serializable]
  public class VirtualController : ReceiverController, IOnlyCloudController
  {
    public VirtualController()
    {
    }

    public VirtualController(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
  }
}
