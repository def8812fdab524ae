/*
 * Byte-sized sync states numbered implicitly from 0; NeedFirstSynchronization is the default, and
 * SynchronizeAfterRestart is 7.
 */
namespace RENLABEX.CloudFlex.Models.Receivers
{
    public enum ReceiverSynchronizationState : byte
    {
        NeedFirstSynchronization= 0,
        Synchronized,
        InProgress,
        FirstSynchronizationInProgress,
        BackupRestoreInProgress,
        FirmwareUpdateInProgress,
        NeedFirmwareUpdate,
        SynchronizeAfterRestart
    }
}
