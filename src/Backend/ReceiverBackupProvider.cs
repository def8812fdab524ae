/*
 * Writes a receiver's settings, channels, events, controllers and schedules into a backup package
 * as a run of BinaryFormatter objects, and reads such packages back. Writers save the package
 * through BackupPackagesStorage, then serialize each section that the package's Contents flags
 * select, one object after another with no count or separator. Readers loop until the stream
 * position reaches its length, deserializing with CustomAssemblyDeserializationBinder so that
 * older assembly names still bind. Every formatter carries a StreamingContext recommending
 * "Backup", and ReceiverControllerButton reads this to store its channels as plain numbers.
 */
namespace RENLABEX.CloudFlex.Backend
{
  using Models;
  using Models.Receivers;
  using Models.Receivers.Controllers;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Runtime.Serialization;
  using System.Runtime.Serialization.Formatters.Binary;

  public class ReceiverBackupProvider
  {
    /// <summary>
    /// Always saves the package first, so a null receiver ends the call with the package saved but
    /// nothing serialized. Sections are written in a fixed order: receiver, channels, events,
    /// manual, remote, virtual and phone controllers, then schedules followed by schedule
    /// exceptions.
    /// </summary>
    public void CreateBackup(Receiver receiver, BackupPackage package, string basePath = ".")
    {
      using (var storage = new BackupPackagesStorage())
      {
        storage.BasePath = basePath;
        storage.Save(package, false);

        if (receiver == null)
          return;

        // This Backup recommendation must match the one used when reading, because
        // ReceiverControllerButton writes and reads its Channels entry in a different shape for
        // each recommendation.
        var context = new StreamingContext(StreamingContextStates.File, new SerializationContextInfo("Backup"));
        var formatter = new BinaryFormatter(null, context);

        using (var f = package.GetWriteStream(true))
        {
          //  Save receiver
          if ((package.Contents & BackupContents.ReceiverSettings) > 0)
            formatter.Serialize(f, receiver);

          //  Save receiver channels
          if ((package.Contents & BackupContents.Channels) > 0)
            foreach (var channel in receiver.Channels)
              formatter.Serialize(f, channel);

          //  Save receiver events
          if ((package.Contents & BackupContents.Events) > 0)
            foreach (var re in receiver.Events.OrderByDescending(x => x.Id).ToList())
              formatter.Serialize(f, re);

          //  Save manual controllers
          if ((package.Contents & BackupContents.ManualControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<ManualControl>())
              formatter.Serialize(f, c);

          //  Save remote controllers
          if ((package.Contents & BackupContents.RemoteControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<RemoteController>())
              formatter.Serialize(f, c);

          //  Save virtual controllers
          if ((package.Contents & BackupContents.VirtualControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<VirtualController>())
              formatter.Serialize(f, c);

          //  Save phone controllers
          if ((package.Contents & BackupContents.PhoneControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<PhoneController>())
              formatter.Serialize(f, c);

          //  Save schedules
          if ((package.Contents & BackupContents.Schedules) > 0)
          {
            // All schedules come before any schedule exception, so a reader sees them in that
            // order.
            foreach (var s in receiver.Schedules)
              formatter.Serialize(f, s);
            foreach (var s in receiver.ScheduleExceptions)
              formatter.Serialize(f, s);
          }
        }
      }
    }

    /// <summary>
    /// Returns every object that deserializes, in file order and of mixed types, and leaves callers
    /// to sort them by type. An object whose read throws adds nothing, and the loop goes on. An
    /// empty stream gives an empty list.
    /// </summary>
    public List<object> RestoreBackup(BackupPackage package)
    {
      List<object> l = new List<object>();

      var context = new StreamingContext(StreamingContextStates.File, new SerializationContextInfo("Backup"));
      var formatter = new BinaryFormatter(null, context);
      // Only readers set the binder; writers always record the current assembly names.
      formatter.Binder = new CustomAssemblyDeserializationBinder();

      using (var f = package.GetReadStream())
      {
        while (f.Position != f.Length)
        {
          try
          {
            object o = formatter.Deserialize(f);
            l.Add(o);
          }
          catch (Exception)
          {
          }
        }
      }

      return l;
    }

    /// <summary>
    /// Returns true only if every object read is a receiver, channel, controller, event, schedule
    /// or schedule exception, and no read throws. One bad object sets false, but reading continues.
    /// An empty stream returns true.
    /// </summary>
    public static bool VerifyBackup(BackupPackage package)
    {
      bool ok = true;

      var context = new StreamingContext(StreamingContextStates.File, new SerializationContextInfo("Backup"));
      var formatter = new BinaryFormatter(null, context);
      formatter.Binder = new CustomAssemblyDeserializationBinder();

      using (FileStream f = package.GetReadStream())
      {
        while (f.Position != f.Length)
        {
          try
          {
            object o = formatter.Deserialize(f);

            if (!(o is Receiver) &&
              !(o is ReceiverChannel) &&
              !(o is ReceiverController) &&
              !(o is Models.Receivers.Events.ReceiverEvent) &&
              !(o is Models.Receivers.Schedules.ReceiverSchedule) &&
              !(o is Models.Receivers.Schedules.ReceiverScheduleException))
              ok = false;
          }
          catch (Exception)
          {
            ok = false;
          }
        }
      }
      
      return ok;
    }


    /// <summary>
    /// Writes only remote, virtual and phone controllers whose SerialNumber is in
    /// selectedSerialNumbers, and only for the sections the Contents flags allow. Receiver
    /// settings, channels, events and schedules are never written here. List.Contains uses
    /// case-sensitive string equality, so with ["A1"] a controller numbered "a1" is left out.
    /// </summary>
    public void CreateBackupSelectedRemotes(Receiver receiver, BackupPackage package, List<string> selectedSerialNumbers, string basePath = ".")
    {
      using (var storage = new BackupPackagesStorage())
      {
        storage.BasePath = basePath;
        storage.Save(package, false);

        if (receiver == null)
          return;

        var context = new StreamingContext(StreamingContextStates.File, new SerializationContextInfo("Backup"));
        var formatter = new BinaryFormatter(null, context);

        using (var f = package.GetWriteStream(true))
        {
          //  Save remote controllers
          if ((package.Contents & BackupContents.RemoteControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<RemoteController>())
            {
              if (selectedSerialNumbers.Contains(c.SerialNumber))
              formatter.Serialize(f, c);
            }

          //  Save virtual controllers
          if ((package.Contents & BackupContents.VirtualControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<VirtualController>())
            {
              if (selectedSerialNumbers.Contains(c.SerialNumber))
              formatter.Serialize(f, c);
            }

          //  Save phone controllers
          if ((package.Contents & BackupContents.PhoneControllers) > 0)
            foreach (var c in receiver.Controllers.OfType<PhoneController>())
            {
              if (selectedSerialNumbers.Contains(c.SerialNumber)) 
              formatter.Serialize(f, c);
            }
        }
      }
    }

    /// <summary>
    /// Reads the whole package but keeps only remote, virtual and phone controllers, typed as
    /// ReceiverController. All other objects, and any read that throws, are dropped.
    /// </summary>
    public List<ReceiverController> GetRemotesFromBackupFile(BackupPackage package)
    {
      List<ReceiverController> l = new List<ReceiverController>();

      var context = new StreamingContext(StreamingContextStates.File, new SerializationContextInfo("Backup"));
      var formatter = new BinaryFormatter(null, context);
      formatter.Binder = new CustomAssemblyDeserializationBinder();

      using (var f = package.GetReadStream())
      {
        while (f.Position != f.Length)
        {
          try
          {
            object o = formatter.Deserialize(f);
            if (o is RemoteController)
              l.Add((RemoteController)o);
            if (o is VirtualController)
              l.Add((VirtualController)o);
            if (o is PhoneController)
              l.Add((PhoneController)o);
          }
          catch (Exception)
          {
          }
        }
      }

      return l;
    }
  }
}
