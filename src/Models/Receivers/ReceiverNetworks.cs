/*
 * Holds a list of wireless network entries, each with encryption method, SSID, signal strength,
 * MAC, channel, WPS flag and mode B/G/N flags. AvailableNetworks starts as an empty list, so it is
 * non-null unless a caller assigns null.
 */
using RENLABEX.CloudFlex.Backend;
using System.Collections.Generic;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    public class ReceiverNetworks
    {
        #region .ctor
        public ReceiverNetworks()
        {

        }
        #endregion

        #region ReceiverNetworks
        public List<ReceiverNetwork> AvailableNetworks { get; set; } = new List<ReceiverNetwork>();

        /// <summary>
        /// Nested, so code outside refers to it as ReceiverNetworks.ReceiverNetwork.
        /// </summary>
        public class ReceiverNetwork
        {
            public EncryptionMethod EncryptionMethod { get; set; }

            public string Ssid { get; set; }

            public int Rssi { get; set; }

            public string Mac { get; set; }

            public int Channel { get; set; }

            public bool HasWps { get; set; }

            public bool HasModeB { get; set; }

            public bool HasModeG { get; set; }

            public bool HasModeN { get; set; }

            #region .ctor
            public ReceiverNetwork()
            {

            }
            #endregion
        }
        #endregion
    }
}
