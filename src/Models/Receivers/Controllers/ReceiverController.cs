/*
 * Abstract base for all receiver controllers, holding identity, locks, token, OS version and
 * buttons, with its own ISerializable format. GetObjectData writes named entries and the
 * serialization constructor reads them back. Id, Receiver_Id, SyncPending and the Receiver link
 * are not written, so restored controllers start with Id 0 and no receiver.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Runtime.Serialization;

  [Serializable]
  public abstract class ReceiverController : ISerializable
  {
    [Key]
    public long Id { get; set; }

    public long? Receiver_Id { get; set; }
    public string SerialNumber { get; set; }
    public int Position { get; set; }
    public string Description { get; set; }
    public bool HasRemoteAddLock { get; set; }
    public bool HasAdministrationLock { get; set; }
    public bool SyncPending { get; set; }
    public bool IsActivated { get; set; }
    public string Token { get; set; }
    public ControllerOsVersion OsVersion { get; set; }

    public virtual Receiver Receiver { get; set; }
    public virtual ICollection<ReceiverControllerButton> Buttons { get; set; }

    /// <summary>
    /// Starts Buttons as an empty set so buttons can be added without a null check.
    /// </summary>
    public ReceiverController()
    {
      this.Buttons = new HashSet<ReceiverControllerButton>();
    }

    public ReceiverController(SerializationInfo info, StreamingContext context)
    {
      this.SerialNumber = info.GetString("SerialNumber");
      this.Position = info.GetInt32("Position");
      this.Description = info.GetString("Description");
      this.HasAdministrationLock = info.GetBoolean("HasAdministrationLock");
      this.HasRemoteAddLock = info.GetBoolean("HasRemoteAddLock");

      // A missing entry makes the getter throw, so IsActivated, Token and OsVersion fall back to
      // false, null and CloudFlex for streams that lack them.
      try
      {
        this.IsActivated = info.GetBoolean("IsActivated");
      }
      catch
      {
        this.IsActivated = false;
      }
      try
      {
        this.Token = info.GetString("Token");
      }
      catch
      {
        this.Token = null;
      }

      try
      {
        this.OsVersion = (ControllerOsVersion)info.GetByte("OsVersion");
      }
      catch
      {
        this.OsVersion = ControllerOsVersion.CloudFlex;
      }
      
      // Buttons has no fallback, so a stream without it fails the whole read. GetObjectData always
      // writes a set here, never null.
      this.Buttons = (HashSet<ReceiverControllerButton>)info.GetValue("Buttons", typeof(HashSet<ReceiverControllerButton>));
    }

    /// <summary>
    /// Virtual so that subclasses can add entries; any entry they add needs a matching read in
    /// their serialization constructor.
    /// </summary>
    public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("SerialNumber", this.SerialNumber);
      info.AddValue("Position", this.Position);
      info.AddValue("Description", this.Description);
      info.AddValue("HasAdministrationLock", this.HasAdministrationLock);
      info.AddValue("HasRemoteAddLock", this.HasRemoteAddLock);
      info.AddValue("IsActivated", this.IsActivated);
      info.AddValue("Token", this.Token);
      info.AddValue("Buttons", this.Buttons ?? new HashSet<ReceiverControllerButton>());
      info.AddValue("OsVersion", this.OsVersion);
    }
  }
}
