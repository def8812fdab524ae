/*
 * Maps between ReceiverEventType values and event classes in three ways: FromEnum creates a fresh
 * instance, TypeFromEnum returns the class, and ToEnum goes from an instance back to the enum
 * value. The two switches list the same 24 cases in the same order and must be kept in step; both
 * return null for any other value. ToEnum instead relies on each enum member being spelled exactly
 * like its class, so renaming either side changes the mapping without a compile error.
 */
namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    public class ReceiverEventFactory
    {
        /// <summary>
        /// Instances come from parameterless constructors, so each gets Timestamp set to the
        /// current local time and PinViolationDetected starts at 3 attempts. Shown classes such as
        /// InputStatusChange and ReceiverFormatted have no case here.
        /// </summary>
        public static ReceiverEvent FromEnum(ReceiverEventType t)
        {
            switch (t)
            {
                // Events with extra fields, such as ScheduleChanged's ScheduleNumber, come back
                // with those at default values until set.
                case ReceiverEventType.LocalConnectionEstablished: return new LocalConnectionEstablished();
                case ReceiverEventType.RemoteConnectionEstablished:return new RemoteConnectionEstablished();
                case ReceiverEventType.ManualControlUsed:return new ManualControlUsed();
                case ReceiverEventType.MenuAccessed:return new MenuAccessed();
                case ReceiverEventType.PinViolationDetected:return new PinViolationDetected();
                case ReceiverEventType.RemoteControllerAdded:return new RemoteControllerAdded();
                case ReceiverEventType.RemoteControllerRemoved:return new RemoteControllerRemoved();
                case ReceiverEventType.RemoteControllerUsed:return new RemoteControllerUsed();
                case ReceiverEventType.UnknownRemoteControllerUsed:return new UnknownRemoteControllerUsed();
                case ReceiverEventType.VirtualRemoteControllerUsed:return new VirtualRemoteControllerUsed();
                case ReceiverEventType.SynchronizationEnd:return new SynchronizationEnd();
                case ReceiverEventType.AllRemoteControllersRemoved:return new AllRemoteControllersRemoved();
                case ReceiverEventType.AllEventsRemoved:return new AllEventsRemoved();
                case ReceiverEventType.BackupCreated: return new BackupCreated();
                case ReceiverEventType.ReceiverRestarted: return new ReceiverRestarted();
                case ReceiverEventType.ActionInitiatedBySchedule: return new ActionInitiatedBySchedule();
                case ReceiverEventType.ActionBlockedBySchedule: return new ActionBlockedBySchedule();
                case ReceiverEventType.SchedulesDeactivatedFromLocalInterface: return new SchedulesDeactivatedFromLocalInterface();
                case ReceiverEventType.ScheduleChanged: return new ScheduleChanged();
                case ReceiverEventType.ScheduleExceptionChanged: return new ScheduleExceptionChanged();
                case ReceiverEventType.ClipReceived: return new ClipReceived();
                case ReceiverEventType.ClipUsed: return new ClipUsed();
                case ReceiverEventType.ClipExpiredUsed: return new ClipExpiredUsed();
                case ReceiverEventType.NoAuthorizationRemoteControllerUsed: return new NoAuthorizationRemoteControllerUsed();
                // Unlisted values, including Unknown, give null, so callers must check the result
                // before use.
                default: return null;
            }
        }

        /// <summary>
        /// Mirrors FromEnum case by case but returns the Type instead of an instance, e.g. ClipUsed
        /// gives typeof(ClipUsed).
        /// </summary>
        public static System.Type TypeFromEnum(ReceiverEventType t)
        {
            switch (t)
            {
                case ReceiverEventType.LocalConnectionEstablished: return typeof(LocalConnectionEstablished);
                case ReceiverEventType.RemoteConnectionEstablished: return typeof(RemoteConnectionEstablished);
                case ReceiverEventType.ManualControlUsed: return typeof(ManualControlUsed);
                case ReceiverEventType.MenuAccessed: return typeof(MenuAccessed);
                case ReceiverEventType.PinViolationDetected: return typeof(PinViolationDetected);
                case ReceiverEventType.RemoteControllerAdded: return typeof(RemoteControllerAdded);
                case ReceiverEventType.RemoteControllerRemoved: return typeof(RemoteControllerRemoved);
                case ReceiverEventType.RemoteControllerUsed: return typeof(RemoteControllerUsed);
                case ReceiverEventType.UnknownRemoteControllerUsed: return typeof(UnknownRemoteControllerUsed);
                case ReceiverEventType.VirtualRemoteControllerUsed: return typeof(VirtualRemoteControllerUsed);
                case ReceiverEventType.SynchronizationEnd: return typeof(SynchronizationEnd);
                case ReceiverEventType.AllRemoteControllersRemoved: return typeof(AllRemoteControllersRemoved);
                case ReceiverEventType.AllEventsRemoved: return typeof(AllEventsRemoved);
                case ReceiverEventType.BackupCreated: return typeof(BackupCreated);
                case ReceiverEventType.ReceiverRestarted: return typeof(ReceiverRestarted);
                case ReceiverEventType.ActionInitiatedBySchedule: return typeof(ActionInitiatedBySchedule);
                case ReceiverEventType.ActionBlockedBySchedule: return typeof(ActionBlockedBySchedule);
                case ReceiverEventType.SchedulesDeactivatedFromLocalInterface: return typeof(SchedulesDeactivatedFromLocalInterface);
                case ReceiverEventType.ScheduleChanged: return typeof(ScheduleChanged);
                case ReceiverEventType.ScheduleExceptionChanged: return typeof(ScheduleExceptionChanged);
                case ReceiverEventType.ClipReceived: return typeof(ClipReceived);
                case ReceiverEventType.ClipUsed: return typeof(ClipUsed);
                case ReceiverEventType.ClipExpiredUsed: return typeof(ClipExpiredUsed);
                case ReceiverEventType.NoAuthorizationRemoteControllerUsed: return typeof(NoAuthorizationRemoteControllerUsed);
                // Same null fallback as FromEnum.
                default: return null;
            }

        }
        /// <summary>
        /// Works for any ReceiverEvent, including classes absent from the switches, as long as an
        /// enum member with the same name exists.
        /// </summary>
        public static ReceiverEventType ToEnum(ReceiverEvent o)
        {
            try
            {
                // Enum.Parse without ignoreCase is case-sensitive, and type names never start with
                // a digit, so only an exact member-name match succeeds.
                return (ReceiverEventType)System.Enum.Parse(typeof(ReceiverEventType), o.GetType().Name);
            }
            catch {
                // A null argument throws inside the try as well, so null and unmatched names alike
                // return Unknown.
                return ReceiverEventType.Unknown;
            }
        }
    }
}
