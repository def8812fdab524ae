/*
 * Event recording that a schedule activated channels, carrying the schedule number and the
 * channels as an int array, also readable and writable as a comma-separated string through
 * ChannelsList. Both fields are serialized after the ReceiverEvent base fields.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ActionInitiatedBySchedule : ReceiverEvent
    {
        public ActionInitiatedBySchedule()
            : base()
        {
        }

        public ActionInitiatedBySchedule(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // A missing "ChannelsActivated" or "ScheduleNumber" entry makes SerializationInfo
            // throw, so data written without them cannot be read by this constructor.
            ChannelsActivated = (int[])info.GetValue("ChannelsActivated", typeof(int[]));
            ScheduleNumber = info.GetInt32("ScheduleNumber");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ChannelsActivated", ChannelsActivated);
            info.AddValue("ScheduleNumber", ScheduleNumber);
        }

        public string ChannelsList
        {
            get
            {
                // Example: [1, 2] yields "1,2"; a null array yields an empty string.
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
                    // Pieces int.TryParse rejects are dropped; surrounding whitespace is accepted,
                    // so " 3, 5" gives [3, 5], while "a" gives an empty array.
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
        public int[] ChannelsActivated { get; set; }
        public int ScheduleNumber { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ActionInitiatedBySchedule";
        }
    }
}
