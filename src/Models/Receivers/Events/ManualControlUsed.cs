/*
 * Event listing channels activated through manual control, kept as an int array serialized under
 * "ChannelsActivated" and mirrored as a comma-separated string by ChannelsList; the description
 * key is "UsedManualControlInputs".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    [Serializable]
    public class ManualControlUsed : ReceiverEvent
    {
        public string ChannelsList
        {
            get
            {
                // Commas go only between items, so [7] gives "7" and [7, 8] gives "7,8"; null
                // gives "".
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
                    // Split(',') yields one empty piece for "", which TryParse rejects, so an
                    // empty string becomes an empty array while null leaves the array null.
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

        public ManualControlUsed():base()
        {
        }

        public ManualControlUsed(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The array comes back null if it was saved as null; ChannelsList handles that case.
            ChannelsActivated = (int[])info.GetValue("ChannelsActivated", typeof(int[]));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ChannelsActivated", ChannelsActivated);
        }

        protected override string GetDescriptionTemplate()
        {
            return "UsedManualControlInputs";
        }
    }
}
