/*
 * Battery states with values starting at 1, so an unset 0 matches no member; display names come
 * from EnumFiles.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    public enum RemoteControllerBatteryState
    {
        [Display(Name = "Ok", ResourceType = typeof(EnumFiles))]
        Ok = 1,

        [Display(Name = "Low", ResourceType = typeof(EnumFiles))]
        Low = 2
    }
}
