/*
 * Base for events about one remote controller, identified by serial number, position and
 * controller type; subclasses add a description template or, for used-events, button and channel
 * data. These three fields are serialized after the ReceiverEvent base fields, and SearchableText
 * is rebuilt from them on every read instead of being stored.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public abstract class AbstractRemoteControllerEvent : ReceiverEvent
    {
        public string SerialNumber { get; set; }

        public int Position { get; set; }

        public ReceiverControllerType RemoteControllerType { get; set; }


        public override string SearchableText
        {
            get
            {
                // Example: SerialNumber "A1" and Position 2 give "sn:A1;pos:2;rct:" followed by
                // the controller type's enum description.
                return "sn:" + SerialNumber + ";pos:" + Position + ";rct:" + RemoteControllerType.GetEnumDescription();
            }
        }
        public AbstractRemoteControllerEvent():base()
        {
        }

        public AbstractRemoteControllerEvent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerialNumber = info.GetString("SerialNumber");
            Position = info.GetInt32("Position");
            RemoteControllerType = ((ReceiverControllerType)info.GetInt32("RemoteControllerType"));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("SerialNumber", SerialNumber);
            info.AddValue("Position", Position);
            info.AddValue("RemoteControllerType", RemoteControllerType);
        }
    }
}
