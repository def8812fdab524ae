/*
 * Bit values selecting what to fetch; All is 47 (1+2+4+8+32), leaving Networks (16) out.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Protocols
{
    public enum SyncData
    {
        Nothing = 0,
        Configuration = 1,
        Channels = 2,
        Controllers = 4,
        Events = 8,
        Networks = 16,
        Schedulers = 32,
        All = Configuration | Channels | Controllers | Events | Schedulers
    }
}
