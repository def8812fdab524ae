/*
 * Input states with explicit values declared in descending order; the values, not the order,
 * decide the numbers, and Unknown at 0 is the default. Display names come from EnumFiles.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using RENLABEX.CloudFlex.Resources;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName",
        Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Reviewed. Suppression is OK here.")]
    public enum ReceiverInputStatus
    {
        /// <summary>
        /// Active is 2 even though it is declared first.
        /// </summary>
        [Display(Name = "Active", ResourceType = typeof(EnumFiles))]
            Active = 2,

        [Display(Name = "Inactive", ResourceType = typeof(EnumFiles))]
            Inactive = 1,

        [Display(Name = "Unknown", ResourceType = typeof(EnumFiles))]
            Unknown = 0
    }
}
