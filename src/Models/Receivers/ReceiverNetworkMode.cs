/*
 * Byte-sized network modes with fixed values 0 to 4, each with an EnumFiles display key. The keys
 * are literal strings, so renaming a member leaves its display key unchanged.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    public enum ReceiverNetworkMode : byte
    {
        [Display(Name = "AccessPointAndWebserver", ResourceType = typeof(EnumFiles))]
        AccessPointAndWebserver = 0,

        [Display(Name = "ClientAndWebserver", ResourceType = typeof(EnumFiles))]
        ClientAndWebserver = 1,

        [Display(Name = "WL", ResourceType = typeof(EnumFiles))]
        WL = 2,

        [Display(Name = "WL2", ResourceType = typeof(EnumFiles))]
        WL2 = 3,

        [Display(Name = "Gsm", ResourceType = typeof(EnumFiles))]
        Gsm = 4
    }
}
