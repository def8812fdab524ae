/*
 * Bootloader notifications, each carrying the reporting BootloaderVersion. The subclasses add only
 * an IsOk flag for a received code block, or the Data bytes of a block that was read.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Bootloader
{
  public abstract class BootloaderMessage
  {
    public int BootloaderVersion { get; set; }
  }

  public class BootloaderPingEvent : BootloaderMessage
  {
  }

  public class CodeBlockReceivedEvent : BootloaderMessage
  {
    public bool IsOk { get; set; }
  }

  public class EnteredBootloaderModeEvent : BootloaderMessage
  {
  }

  public class ErasedMemoryEvent : BootloaderMessage
  {
  }

  public class ReadedCodeBlock : BootloaderMessage
  {
    public byte[] Data { get; set; }
  }
}
