/*
 * Languages the app offers. Each member carries a culture name, resolved through
 * CultureInfoAttribute, and a display name taken from the EnumFiles resources by key.
 */
using System.ComponentModel.DataAnnotations;
using RENLABEX.CloudFlex.Backend.Extensions;
using RENLABEX.CloudFlex.Resources;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace RENLABEX.CloudFlex.Models
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName",
        Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Reviewed. Suppression is OK here.")]
    public enum AppLanguage
    {
        /// <summary>
        /// English and German take 1 and 2 implicitly, so reordering the members changes their
        /// numeric values.
        /// </summary>
        [CultureInfo("pl")]
        [Display(Name = "Language_Polish", ResourceType = typeof(EnumFiles))]
        Polish = 0,

        [CultureInfo("en")]
        [Display(Name = "Language_English", ResourceType = typeof(EnumFiles))]
        English,

        [CultureInfo("de")]
        [Display(Name = "Language_German", ResourceType = typeof(EnumFiles))]
        German
    }
}
