/*
 * Extends remote-controller events with the details of a press: button number, battery state,
 * receiver serial number and the activated channels. ChannelsActivated is the stored array and
 * ChannelsList is a comma-separated view of the same data, so setting either changes what the
 * other returns. These fields are serialized after those of AbstractRemoteControllerEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public abstract class AbstractRemoteControllerUsedEvent : AbstractRemoteControllerEvent
    {
        public int ButtonNumber { get; set; }

        public bool HasLowBattery
        {
            get
            {
                // Derived from BatteryState only; it has no storage and is not serialized.
                return BatteryState == RemoteControllerBatteryState.Low;
            }
        }

        public int ReceiverSerialNumber { get; set; }

        public string ChannelsList
        {
            get
            {
                // The separator is added only once something has been written, so [1, 3, 5] gives
                // "1,3,5" and a null or empty array gives "".
                StringBuilder b = new StringBuilder("");
                if (this.ChannelsActivated != null)
                    foreach (int i in this.ChannelsActivated)
                    {
                        if (b.Length > 0)
                            b.Append(",");
                        b.Append(i);
                    }
                return b.ToString();
            }
            set
            {
                if (value != null)
                {
                    // Parsing is lenient: pieces int.TryParse rejects are dropped, so "1,x,3"
                    // gives [1, 3] and "" gives an empty array, while null clears the array.
                    string[] p = value.Split(',');
                    List<int> l = new List<int>();
                    foreach (string s in p)
                    {
                        int x;
                        if (int.TryParse(s, out x))
                            l.Add(x);
                    }
                    this.ChannelsActivated = l.ToArray();
                }
                else
                    this.ChannelsActivated = null;
            }

        }
        public RemoteControllerBatteryState BatteryState { get; set; }

        public override string SearchableText
        {
            get
            {
                // Extends the base text with button, channel list and the battery state's numeric
                // value, e.g. ";bn:2;cl:1,3" placed between position and type.
                return "sn:" + SerialNumber + ";pos:" + Position + ";bn:" + ButtonNumber + ";cl:" + ChannelsList + ";bs:"
                    + (int)BatteryState + ";rct:" + RemoteControllerType.GetEnumDescription();
            }
        }
        public int[] ChannelsActivated { get; set; }
        public AbstractRemoteControllerUsedEvent() : base()
        {
        }

        public AbstractRemoteControllerUsedEvent(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            BatteryState = ((RemoteControllerBatteryState)info.GetByte("BatteryState"));
            ButtonNumber = info.GetInt32("ButtonNumber");
            ChannelsActivated = (int[])info.GetValue("ChannelsActivated", typeof(int[]));
            ReceiverSerialNumber = info.GetInt32("ReceiverSerialNumber");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BatteryState", BatteryState);
            info.AddValue("ButtonNumber", ButtonNumber);
            info.AddValue("ChannelsActivated", ChannelsActivated);
            info.AddValue("ReceiverSerialNumber", ReceiverSerialNumber);
        }
    }
}
