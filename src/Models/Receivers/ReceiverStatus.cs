/*
 * Byte-sized connection states 0 to 3 with EnumFiles display names; Unknown at 0 is what an unset
 * field holds.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    public enum ReceiverStatus : byte
    {
        [Display(Name = "Unknown", ResourceType = typeof(EnumFiles))]
        Unknown = 0,

        [Display(Name = "Unauthorized", ResourceType = typeof(EnumFiles))]
        Unauthorized = 1,

        [Display(Name = "Online", ResourceType = typeof(EnumFiles))]
        Online = 2,

        [Display(Name = "Offline", ResourceType = typeof(EnumFiles))]
        Offline = 3
    }
}
