/*
 * Text command addressed to a receiver, kept with a Tag and DetailedTag, a type and
 * awaiting/volatile flags. The three ordinary constructors stamp Timestamp with local now. The
 * static Create overloads turn each data item into one command of the given type, in input order,
 * with Tag left null. Serialization carries only Timestamp, Data, Tag, DetailedTag and Type, the
 * last as its enum name. Id, Receiver_Id, IsVolatile, IsAwaiting and Receiver take defaults on
 * read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Web.Script.Serialization;
using RENLABEX.CloudFlex.Backend.EntityFramework;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [Serializable]
    [DeleteOnNullProperty("Receiver_Id")]
    public class ReceiverCommand : ISerializable
    { 
        #region Properties
        public long Id { get; set; }

        public long? Receiver_Id { get; set; }

        public DateTime Timestamp { get; set; }

        public string Data { get; set; }

        public string Tag { get; set; }

        public string DetailedTag { get; set; }

        public bool IsVolatile { get; set; }

        public bool IsAwaiting { get; set; }

        public ReceiverCommandType Type { get; set; }

        /// <summary>
        /// Keeps JavaScriptSerializer from following the back-reference into Receiver, whose
        /// Commands collection leads back here.
        /// </summary>
        [ScriptIgnore]
        public virtual Receiver Receiver { get; set; }
        #endregion

        #region .ctor used in serialization
        public ReceiverCommand(SerializationInfo info, StreamingContext context)
        {
            Timestamp = info.GetDateTime(nameof(Timestamp));
            Data = info.GetString(nameof(Data));
            Tag = info.GetString(nameof(Tag));
            DetailedTag = info.GetString(nameof(DetailedTag));
            // Enum.Parse throws on a name ReceiverCommandType does not define, so renaming a
            // member stops streams holding the earlier name from loading.
            Type = (ReceiverCommandType) Enum.Parse(typeof (ReceiverCommandType), info.GetString(nameof(Type)));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(Timestamp), Timestamp);
            info.AddValue(nameof(Data), Data);
            info.AddValue(nameof(Tag), Tag);
            info.AddValue(nameof(DetailedTag), DetailedTag);
            info.AddValue(nameof(Type), Type.ToString());
        }
        #endregion

        #region .ctor
        public ReceiverCommand()
        {
            Timestamp = DateTime.Now;
        }

        public ReceiverCommand(String data, string tag = null)
        {
            Timestamp = DateTime.Now;
            Data = data;
            Tag = tag;
        }

        public ReceiverCommand(StringBuilder sb, string tag = null)
        {
            Timestamp = DateTime.Now;
            Data = sb.ToString();
            Tag = tag;
        }
        #endregion

        /// <summary>
        /// An empty argument list returns an empty list, and null items become commands with null
        /// Data.
        /// </summary>
        public static List<ReceiverCommand> Create(ReceiverCommandType type, params String[] data)
        {
            List<ReceiverCommand> commands = new List<ReceiverCommand>();

            foreach (var item in data)
            {
                commands.Add(new ReceiverCommand(item) {Type = type});
            }
            return commands;
        }

        public static List<ReceiverCommand> Create(ReceiverCommandType type, params StringBuilder[] data)
        {
            List<ReceiverCommand> commands = new List<ReceiverCommand>();

            foreach (var item in data)
            {
                // Each element is dereferenced, so a null StringBuilder throws
                // NullReferenceException.
                commands.Add(new ReceiverCommand(item.ToString()) { Type = type });
            }
            return commands;
        }
    }
}
