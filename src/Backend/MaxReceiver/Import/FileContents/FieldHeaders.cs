/*
 * Record ids compared with FieldHead.Id; every member except ChannelDescription has the 0x8000 bit
 * set.
 */
namespace RENLABEX.CloudFlex.Backend.MaxReceiver.Import.FileContents
{
    public enum FieldHeaders : long
    {
        ChannelDescription = 0x0001,
        Remote = 0x8001,
        Channel = 0x8002,
        Description = 0x8003,
        Name = 0x8004,
        ChannelMax = 0x8005
    }
}
