/*
 * Byte-sized channel modes with fixed values 0 to 2 and display names looked up in EnumFiles under
 * the member names.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models
{
    public enum ReceiverChannelMode : byte
    {
        [Display(Name = "Bistable", ResourceType = typeof(EnumFiles))]
        Bistable = 0,

        [Display(Name = "Monostable", ResourceType = typeof(EnumFiles))]
        Monostable = 1,

        [Display(Name = "Momentary", ResourceType = typeof(EnumFiles))]
        Momentary = 2
    }
}
