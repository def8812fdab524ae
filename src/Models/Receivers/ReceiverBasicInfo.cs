/*
 * Plain holder for firmware version, SSID and network mode; NetworkMode is nullable so an unknown
 * mode stays null instead of the enum's zero value.
 */
using RENLABEX.CloudFlex.Backend;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    public class ReceiverBasicInfo
    {
        public int FirmwareVersion { get; set; }
        
        public string Ssid { get; set; }
        
        public ReceiverNetworkMode? NetworkMode { get; set; }

        #region .ctor

        public ReceiverBasicInfo()
        {

        }
        #endregion
    }
}
