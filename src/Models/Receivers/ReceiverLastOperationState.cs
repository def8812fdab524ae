/*
 * Byte flags of canceled operations, with Ok being 0; the value 5 marks both synchronization and
 * firmware update as canceled.
 */
using System;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [Flags]
    public enum ReceiverLastOperationState : byte
    {
        Ok = 0,

        SynchronizationCanceled = 1,
        BackupRestoreCanceled = 1 << 1,
        FirmwareUpdateCanceled = 1 << 2
    }
}
