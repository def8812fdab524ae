/*
 * Maps a free-form OS version string onto ControllerOsVersion, comparing in lower case so "iOS"
 * and "IOS" both give Ios; null, empty or unrecognised input falls back to CloudFlex.
 */
using System;

namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    public static class ControllerOsVersionHelper
    {
        public static ControllerOsVersion ToControllerOsVersion(string osVersion)
        {
            string osV = "";

            if (!String.IsNullOrEmpty(osVersion))
            {
                osV = osVersion.ToLower();
            }
            else
            {
                // Null or empty input returns CloudFlex before the switch, the same result as the
                // default branch.
                return ControllerOsVersion.CloudFlex;
            }
            switch (osV)
            {
                case "cloudflex":
                    return ControllerOsVersion.CloudFlex;
                case "android":
                    return ControllerOsVersion.Android;
                case "ios":
                    return ControllerOsVersion.Ios;
                default:
                    return ControllerOsVersion.CloudFlex;
            }
        }
    }
}
