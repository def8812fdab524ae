using RENLABEX.CloudFlex.Backend;
using RENLABEX.CloudFlex.Backend.EntityFramework;
using RENLABEX.CloudFlex.Models.Receivers.Firmware;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    /// <summary>
    /// Progress rows with no receiver are deleted, keeping at most the state of the update in
    /// progress.
    /// </summary>
    [DeleteOnNullProperty(nameof(Receiver))]
    public class ReceiverFirmwareUpdateProgress
    {
        /// <summary>
        /// Gets or sets the receiver identifier.
        /// </summary>
        /// <value>The receiver identifier.</value>
        public long Receiver_Id { get; set; }

        /// <summary>
        /// Gets or sets the firmware package identifier.
        /// </summary>
        /// <value>The firmware package identifier.</value>
        public long FirmwarePackage_Id { get; set; }
        
        /// <summary>
        /// Gets or sets the receiver.
        /// </summary>
        /// <value>The receiver.</value>
        public virtual Receiver Receiver { get; set; }

        /// <summary>
        /// Gets or sets the firmware package.
        /// </summary>
        /// <value>The firmware package.</value>
        public virtual FirmwarePackage FirmwarePackage { get; set; }

        /// <summary>
        /// Gets or sets the package position.
        /// </summary>
        /// <value>The package position.</value>
        public int PackagePosition { get; set; }

        /// <summary>
        /// Gets or sets the memory address.
        /// </summary>
        /// <value>The memory address.</value>
        public int MemoryAddress { get; set; }

        /// <summary>
        /// Gets or sets the length of the data.
        /// </summary>
        /// <value>The length of the data.</value>
        public int DataLength { get; set; }

        /// <summary>
        /// Gets or sets the percentage.
        /// </summary>
        /// <value>The percentage.</value>
        public double Percentage { get; set; }

        /// <summary>
        /// Gets or sets the stage.
        /// </summary>
        /// <value>The stage.</value>
        public byte Stage { get; set; }

        /// <summary>
        /// Gets or sets the attempt.
        /// </summary>
        /// <value>The attempt.</value>
        public byte Attempt { get; set; }

        /// <summary>
        /// Gets or sets the checksum.
        /// </summary>
        /// <value>The checksum.</value>
        public string Checksum { get; set; }

        /// <summary>
        /// Receiver_Id is non-nullable here, so each progress row belongs to exactly one receiver.
        /// </summary>
        public ReceiverFirmwareUpdateProgress()
        {

        }
    }
}
