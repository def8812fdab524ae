/*
 * Assigns each receiver event kind a fixed integer code from 0 to 27 and a Display attribute whose
 * Name is the key of a static string property on the EnumFiles resource class, so
 * DisplayAttribute.GetName returns the localized label rather than the key. Every key here equals
 * its member name. Because each value is written out, reordering members keeps every code, while
 * changing a number changes which member an existing integer converts back to.
 */
using System.ComponentModel.DataAnnotations;

namespace RENLABEX.CloudFlex.Models.Receivers.Events
{
    /// <summary>
    /// Casting an integer outside 0 to 27 to this type does not fail; it yields a value that
    /// matches no member and has no Display label.
    /// </summary>
    public enum ReceiverEventType
    {
        /// <summary>
        /// Zero is also default(ReceiverEventType), so a field that was never assigned reads as
        /// Unknown.
        /// </summary>
        [Display(Name = "Unknown", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        Unknown = 0,

        /// <summary>
        /// Codes 1, 2, 3 and 27 are separate kinds of controller use, each with its own code and
        /// label key.
        /// </summary>
        [Display(Name = "RemoteControllerUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        RemoteControllerUsed = 1,

        [Display(Name = "UnknownRemoteControllerUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        UnknownRemoteControllerUsed = 2,

        [Display(Name = "VirtualRemoteControllerUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        VirtualRemoteControllerUsed = 3,

        [Display(Name = "RemoteControllerAdded", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        RemoteControllerAdded = 4,

        [Display(Name = "RemoteControllerRemoved", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        RemoteControllerRemoved = 5,

        [Display(Name = "RemoteConnectionEstablished", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        RemoteConnectionEstablished = 6,

        [Display(Name = "LocalConnectionEstablished", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        LocalConnectionEstablished = 7,

        [Display(Name = "ManualControlUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ManualControlUsed = 8,

        [Display(Name = "MenuAccessed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        MenuAccessed = 9,

        [Display(Name = "PinViolationDetected", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        PinViolationDetected = 10,

        [Display(Name = "SynchronizationEnd", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        SynchronizationEnd = 11,

        [Display(Name = "AllRemoteControllersRemoved", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        AllRemoteControllersRemoved = 12,

        /// <summary>
        /// AllEventsRemoved (13) and AllEventsRemovedFromReceiverMemory (26) are distinct codes
        /// with distinct label keys.
        /// </summary>
        [Display(Name = "AllEventsRemoved", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        AllEventsRemoved = 13,

        [Display(Name = "BackupCreated", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        BackupCreated = 14,

        [Display(Name = "ReceiverFormatted", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ReceiverFormatted = 15,

        [Display(Name = "ReceiverRestarted", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ReceiverRestarted = 16,

        [Display(Name = "InputStatusChange", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        InputStatusChange = 17,

        [Display(Name = "ActionInitiatedBySchedule", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ActionInitiatedBySchedule = 18,

        [Display(Name = "ActionBlockedBySchedule", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ActionBlockedBySchedule = 19,

        [Display(Name = "SchedulesDeactivatedFromLocalInterface", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        SchedulesDeactivatedFromLocalInterface = 20,

        [Display(Name = "ScheduleChanged", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ScheduleChanged = 21,

        [Display(Name = "ScheduleExceptionChanged", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ScheduleExceptionChanged = 22,

        [Display(Name = "ClipReceived", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ClipReceived = 23,

        [Display(Name = "ClipUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ClipUsed = 24,

        [Display(Name = "ClipExpiredUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        ClipExpiredUsed = 25,

        [Display(Name = "AllEventsRemovedFromReceiverMemory", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        AllEventsRemovedFromReceiverMemory = 26,

        /// <summary>
        /// This is the highest code, so a new member would take 28 and needs a matching property on
        /// EnumFiles, or resolving its label throws InvalidOperationException.
        /// </summary>
        [Display(Name = "NoAuthorizationRemoteControllerUsed", ResourceType = typeof(CloudFlex.Resources.EnumFiles))]
        NoAuthorizationRemoteControllerUsed = 27
    }
}
