/*
 * Serializable ReceiverController that also implements IOnlyCloudController; it declares no
 * members, so both constructors just forward to ReceiverController.
 */
using System;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    [Serializable]
    public class PhoneController: ReceiverController, IOnlyCloudController{
        public PhoneController() : base()
        {
        }

        public PhoneController(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
