/*
 * One button of a controller, with its description, timing, background, input-status texts and the
 * channels it drives, serialized through ISerializable. Both sides read a SerializationContextInfo
 * from the StreamingContext and default to Backup when none is given. Under Backup or Clipboard,
 * Channels travel as a list of channel numbers; under Full, as whole channel objects; otherwise
 * not at all. Writer and reader must therefore use the same recommendation.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Linq;
  using System.Runtime.Serialization;

  [Serializable]
  public class ReceiverControllerButton : ISerializable
  {
    [Key]
    public long Id { get; set; }

    public long? ReceiverController_Id { get; set; }
    public string Description { get; set; }
    public int Number { get; set; }
    public TimeSpan ActivationTime { get; set; }

    public bool UseAscendingSlope{get;set;}

    public virtual ReceiverController ReceiverController { get; set; }
    public virtual ICollection<ReceiverChannel> Channels { get; set; }
      public string InputStatusDescription { get; set; }
      public ReceiverInputStatus CurrentKnownInputStatus { get; set; }
      public string InputStatusActiveDescription { get; set; }
      public string InputStatusInactiveDescription { get; set; }
      
      public bool IsSignalizationMode { get; set; }

      public string Name { get; set; }
      
      public ButtonBackground Background { get; set; }
      public bool IsInputStatusBound { get; set; }

      public ReceiverControllerButton()
    {
      this.Channels = new HashSet<ReceiverChannel>();
    }

      public ReceiverControllerButton(SerializationInfo info, StreamingContext context)
    {
      // A non-null Context of any other type makes this cast throw.
      SerializationContextInfo contextInfo = context.Context == null
                                               ? new SerializationContextInfo("Backup") 
                                               : (SerializationContextInfo)context.Context;

      this.Number = info.GetInt32("Number");
      this.Description = info.GetString("Description");
      // These entries are required, so a missing one throws and fails the read, unlike the
      // optional fields below, which default to false or null.
      this.ActivationTime = (TimeSpan)info.GetValue("ActivationTime", typeof (TimeSpan));
      this.UseAscendingSlope = info.GetBoolean("UseAscendingSlope");
      this.Background = (ButtonBackground)info.GetValue("Background", typeof(ButtonBackground));

      try
      {
        this.IsSignalizationMode = info.GetBoolean("IsSignalizationMode");
      }
      catch
      {
        this.IsSignalizationMode = false;
      }

      try
      {
        this.InputStatusDescription = info.GetString("InputStatusDescription");
      }
      catch
      {
        this.InputStatusDescription = null;
      }

      try
      {
        IsInputStatusBound = info.GetBoolean("IsInputStatusBound");
      }
      catch
      {
        IsInputStatusBound = false;
      }

      try
      {
        this.InputStatusActiveDescription  = info.GetString("InputStatusActiveDescription");
      }
      catch
      {
        this.InputStatusActiveDescription = null;
      }

      try
      {
        this.InputStatusInactiveDescription = info.GetString("InputStatusInactiveDescription");
      }
      catch
      {
        this.InputStatusInactiveDescription = null;
      }     
      
      // Channels is reset first, so a context recommending none of Backup, Clipboard or Full
      // leaves it empty.
      this.Channels = new HashSet<ReceiverChannel>();
      if (contextInfo.HasRecommendation("Backup") || contextInfo.HasRecommendation("Clipboard"))
      {
        // Channels are rebuilt from numbers only. For example, [1, 3] gives two ReceiverChannel
        // objects with Number 1 and 3 and every other property at its default.
        List<int> channelIds = (List<int>)info.GetValue("Channels", typeof(List<int>));
        foreach (int num in channelIds)
          this.Channels.Add(new ReceiverChannel()
          {
            Number = num
          });
      }
      else
      {
        if (!contextInfo.HasRecommendation("Full"))
          return;
        // Reading Full data under Backup, or the reverse, finds an entry of the wrong type and
        // fails.
        this.Channels = (HashSet<ReceiverChannel>)info.GetValue("Channels", typeof (HashSet<ReceiverChannel>));
      }
    }

    /// <summary>
    /// Mirrors the constructor, with the same default context and the same check order, so data
    /// written here reads back under the same recommendation.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      SerializationContextInfo contextInfo = context.Context == null
                                               ? new SerializationContextInfo("Backup") 
                                               : (SerializationContextInfo)context.Context;

      info.AddValue("Number", this.Number);
      info.AddValue("Description", this.Description);
      info.AddValue("ActivationTime", this.ActivationTime);
      info.AddValue("UseAscendingSlope", this.UseAscendingSlope);
      // Background is written with its declared type, matching the typed GetValue in the
      // constructor.
      info.AddValue("Background", this.Background, typeof(ButtonBackground));
      info.AddValue("IsSignalizationMode", this.IsSignalizationMode);
      info.AddValue("InputStatusDescription", this.InputStatusDescription);
      info.AddValue("IsInputStatusBound", IsInputStatusBound);
      info.AddValue("InputStatusActiveDescription", this.InputStatusActiveDescription);
      info.AddValue("InputStatusInactiveDescription", this.InputStatusInactiveDescription);

      // Backup and Clipboard are tested before Full, so a context holding both kinds writes the
      // number list. A null Channels is written as an empty list or set.
      if (contextInfo.HasRecommendation("Backup") || contextInfo.HasRecommendation("Clipboard"))
        info.AddValue("Channels", (this.Channels != null
                                           ? (this.Channels.Select(x => x.Number).ToList())
                                           : new List<int>()));
      else if (contextInfo.HasRecommendation("Full"))
        info.AddValue("Channels", this.Channels ?? new HashSet<ReceiverChannel>());
    }
  }
}
