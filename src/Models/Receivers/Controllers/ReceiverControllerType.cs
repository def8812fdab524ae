/*
 * Controller kinds with display names from EnumFiles; values 0 to 8 run consecutively, and
 * Flex868ManualControl sits apart at 100000.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    public enum ReceiverControllerType
    {
        /// <summary>
        /// Unknown is 0, the value an unset field holds, and is separate from Default at 7.
        /// </summary>
        [Display(Name = "Unknown", ResourceType = typeof(EnumFiles))]
        Unknown = 0,

        [Display(Name = "Standard", ResourceType = typeof(EnumFiles))]
        Standard = 1,

        [Display(Name = "MotionPlus", ResourceType = typeof(EnumFiles))]
        MotionPlus = 2,

        [Display(Name = "Hex", ResourceType = typeof(EnumFiles))]
        Hex = 3,

        [Display(Name = "Standard433", ResourceType = typeof(EnumFiles))]
        Standard433 = 4,

        [Display(Name = "VirtualController", ResourceType = typeof(EnumFiles))]
        VirtualController = 5,

        [Display(Name = "Mix", ResourceType = typeof(EnumFiles))]
        Mix = 6,

        [Display(Name = "Default", ResourceType = typeof(EnumFiles))]
        Default = 7,

        [Display(Name = "PhoneController", ResourceType = typeof(EnumFiles))]
        PhoneController = 8,

        [Display(Name = "Flex868ManualControl", ResourceType = typeof(EnumFiles))]
        Flex868ManualControl = 100000
    }
}
