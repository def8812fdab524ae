/*
 * Implicit values are CloudFlex 0, Android 1 and Ios 2; the MAX importer sets CloudFlex.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Controllers
{
    public enum ControllerOsVersion
    {
            CloudFlex,
            Android,
            Ios
    }
}
