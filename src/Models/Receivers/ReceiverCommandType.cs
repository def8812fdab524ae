/*
 * Command kinds with implicit values counted from NotImportant at 0 to RemoveAllEvents at 23;
 * inserting a member shifts every later value.
 */
namespace RENLABEX.CloudFlex.Models.Receivers
{
    public enum ReceiverCommandType
    {
        NotImportant,
            Ping,
            ReceiverData,
            ReceiverChannel,
            RemoteController,
            ManualController,
            ReceiverEvent,
            ChannelActivation,
            RemoveController,
            RemoveAllControllers,
            RequestClockUpdate,
            CancelSync,
            Sync,
            FetchController,
            FetchEvent,
            StartBootloadMode,
            ReadBootloadCode,
            WriteBootloadCode,
            EraseBootloadCode,
            ExitBootloadMode,

            /// <summary>
            /// RequestConnectToNetwork is 20, right after ExitBootloadMode at 19; the blank line
            /// does not affect numbering.
            /// </summary>
            RequestConnectToNetwork,
            ReceiverSchedule,
            ReceiverScheduleException,
            RemoveAllEvents
    }
}
