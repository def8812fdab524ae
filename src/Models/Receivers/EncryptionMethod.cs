/*
 * Wireless security modes with implicit values 0 to 5, starting from OPEN; no display attributes
 * are attached, so no localized names exist for them.
 */
using RENLABEX.CloudFlex.Backend.Extensions;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName",
        Justification = "Reviewed. Suppression is OK here.")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
        "SA1600:ElementsMustBeDocumented",
        Justification = "Reviewed. Suppression is OK here.")]
    public enum EncryptionMethod
    {
        OPEN = 0,
        WEP,
        WPA_PSK,
        WPA2_PSK,
        WPA_WPA2_PSK,
        /// <summary>
        /// WPA2_ENTERPRISE is 5, and inserting a member before it shifts that value.
        /// </summary>
        WPA2_ENTERPRISE
    }
}
