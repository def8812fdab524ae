/*
 * Event recording channels blocked by a schedule; they are kept as an int array serialized under
 * "BlockedChannelsActivation" and exposed as a comma-separated string through ChannelsList. The
 * description key is "ActionBlockedBySchedule".
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ActionBlockedBySchedule : ReceiverEvent
    {
        public ActionBlockedBySchedule()
            : base()
        {
        }

        public ActionBlockedBySchedule(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // If the array was saved as null, GetValue gives null back, so
            // BlockedChannelsActivation can be null after deserialization and ChannelsList then
            // reads as empty.
            BlockedChannelsActivation = (int[])info.GetValue("BlockedChannelsActivation", typeof(int[]));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("BlockedChannelsActivation", BlockedChannelsActivation);
        }

        public string ChannelsList
        {
            get
            {
                // Commas go only between items: [2, 4] gives "2,4".
                StringBuilder b = new StringBuilder("");
                if (this.BlockedChannelsActivation != null)
                    foreach (int i in this.BlockedChannelsActivation)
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
                    // Non-numeric pieces are skipped, so "2,,4" gives [2, 4]; assigning null sets
                    // the array to null rather than to an empty one.
                    string[] p = value.Split(',');
                    List<int> l = new List<int>();
                    foreach (string s in p)
                    {
                        int x;
                        if (int.TryParse(s, out x))
                            l.Add(x);
                    }
                    this.BlockedChannelsActivation = l.ToArray();
                }
                else
                    this.BlockedChannelsActivation = null;
            }

        }
        public int[] BlockedChannelsActivation { get; set; }

        protected override string GetDescriptionTemplate()
        {
            return "ActionBlockedBySchedule";
        }
    }
}
