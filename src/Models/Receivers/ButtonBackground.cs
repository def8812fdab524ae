/*
 * Button background choices with fixed values 0 to 3. Unlike the other enums here that have
 * display names, these come from the receivers area Common resources rather than EnumFiles.
 */
using RENLABEX.CloudFlex.Areas.Receivers.Resources;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Reviewed. Suppression is OK here.")]
    public enum ButtonBackground
    {
        /// <summary>
        /// Default is 0, the value an unset field holds.
        /// </summary>
        [Display(Name = "DefaultButton", ResourceType = typeof(Common))]
        Default = 0,

        [Display(Name = "GarageButton", ResourceType = typeof(Common))]
        Garage = 1,

        [Display(Name = "GateButton", ResourceType = typeof(Common))]
        Gate = 2,

        [Display(Name = "LightButton", ResourceType = typeof(Common))]
        Light = 3
    }
}
