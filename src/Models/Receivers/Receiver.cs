/*
 * Abstract base for a hardware receiver entity. It holds identity, last-known network details,
 * synchronization and operation state, and navigation collections for channels, buttons,
 * controllers, commands, events, schedules and exceptions. Subclasses fix NumberOfSchedules and
 * NumberOfScheduleExceptions and extend the ISerializable pair. Serialization reads back only
 * SerialNumber, Mac, Description, NetworkMode and FirmwareVersion; ids, user, state and
 * collections take defaults on read. Assigning a different Mac revokes IsAuthorized, and
 * CurrentStatus combines IsAuthorized, IsConnected and LastCommunicationTime into one status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;
using RENLABEX.CloudFlex.Models.Receivers.Firmware;

namespace RENLABEX.CloudFlex.Models.Receivers
{
    [Serializable]
    public abstract class Receiver : ISerializable
    {
        /// <summary>
        /// Starts null, so the first non-null Mac assigned through the setter counts as a change.
        /// </summary>
        private string _mac = default(string);

        /// <summary>
        /// <para><c>ReceiverScheduleExceptionRemoveMultiple</c></para>
        /// </summary>
        public static readonly string ScheduleExceptionRemoveMultipleCommandTag = "ReceiverScheduleExceptionRemoveMultiple";

        /// <summary>
        /// <para><c>ReceiverScheduleExceptionPasteMultiple</c></para>
        /// </summary>
        public static readonly string ScheduleExceptionPasteMultipleTag = "ReceiverScheduleExceptionPasteMultiple";

        /// <summary>
        /// <para><c>ReceiverScheduleExceptionCutMultiple</c></para>
        /// </summary>
        public static readonly string ScheduleExceptionCutMultipleTag = "ReceiverScheduleExceptionCutMultiple";

        /// <summary>
        /// <para><c>ReceiverScheduleRemoveMultiple</c></para>
        /// </summary>
        public static readonly string ScheduleRemoveMultipleTag = "ReceiverScheduleRemoveMultiple";

        /// <summary>
        /// <para><c>ReceiverSchedulePasteMultiple</c></para>
        /// </summary>
        public static readonly string SchedulePasteMultipleTag = "ReceiverSchedulePasteMultiple";

        /// <summary>
        /// <para><c>ReceiverScheduleCutMultiple</c></para>
        /// </summary>
        public static readonly string ScheduleCutMultipleTag = "ReceiverScheduleCutMultiple";

        /// <summary>
        /// Gets the number of schedules.
        /// </summary>
        /// <value>The number of schedules.</value>
        public abstract int NumberOfSchedules { get; }

        /// <summary>
        /// Gets the number of schedule exceptions.
        /// </summary>
        /// <value>The number of schedules exceptions.</value>
        public abstract int NumberOfScheduleExceptions { get; }

        #region Properties
        public Guid Guid { get; set; }

        public long Id { get; set; }

        /// <summary>
        /// Reference to hardware unit
        /// </summary>
        public long SerialNumber { get; set; }

        public string Mac
        {
            get { return _mac; }
            set
            {
                // string.Equals compares ordinally and case-sensitively. Re-assigning the same
                // value keeps IsAuthorized, while any other value revokes it, including one that
                // differs only in letter case.
                if (!string.Equals(value, _mac))
                {
                    IsAuthorized = false;
                }

                _mac = value;
            }
        }

        public DateTime DateAdded { get; set; }

        public virtual AppUser User { get; set; }

        public ReceiverNetworkMode NetworkMode { get; set; }

        public int FirmwareVersion { get; set; }

        public string Description { get; set; }

        public bool IsAuthorized { get; set; }

        public bool IsConnected { get; set; }

        public string LastNetworkSsid { get; set; }

        public string LastNetworkMac { get; set; }

        public int? LastNetworkChannel { get; set; }

        public int? LastNetworkRssi { get; set; }

        public string LastNetworkIp { get; set; }

        public string LastNetworkGateway { get; set; }

        public string LastNetworkNetmask { get; set; }

        public ReceiverSynchronizationState SynchronizationState { get; set; }

        public ReceiverSynchronizationState? LastSynchronizationState { get; set; }

        public ReceiverLastOperationState LastOperationState { get; set; }

        public DateTime? LastCommunicationTime { get; set; }

        public virtual ReceiverFirmwareUpdateProgress FirmwareUpdateProgress { get; set; }

        /// <summary>
        /// Always the runtime type name, e.g. "Flex868"; the empty setter lets the property be
        /// assigned without effect.
        /// </summary>
        public string Discriminator
        {
            get
            {
                return GetType().Name;
            }
            set
            {

            }
        }

        public bool AutoActivateVirtualRemotes { get; set; }

        public long EventsCount { get; set; }

        public ReceiverCommandType? AwaitingOn { get; set; }

        public virtual ICollection<ReceiverChannel> Channels { get; set; }

        public virtual ICollection<DefaultReceiverButton> DefaultReceiverButtons { get; set; }

        public virtual ICollection<ReceiverController> Controllers { get; set; }
       
        public virtual ICollection<ReceiverCommand> Commands { get; set; }

        public virtual ICollection<ReceiverEvent> Events { get; set; }

        // Not mapped
        public ReceiverStatus CurrentStatus
        {
            get
            {
                if (!IsAuthorized)
                    return ReceiverStatus.Unauthorized;

                if (!IsConnected)
                    return LastCommunicationTime != null && LastCommunicationTime.Value.AddSeconds(5) >= DateTime.Now ? ReceiverStatus.Online : ReceiverStatus.Offline;

                return ReceiverStatus.Online;
            }
        }

        /// <summary>
        /// Property initializers run on both constructors, so Schedules and ScheduleExceptions are
        /// never null after construction. Channels, Commands and Events differ: only the
        /// parameterless constructor creates them.
        /// </summary>
        public virtual ICollection<ReceiverSchedule> Schedules { get; set; } = new HashSet<ReceiverSchedule>();

        public virtual ICollection<ReceiverScheduleException> ScheduleExceptions { get; set; } = new HashSet<ReceiverScheduleException>();
        #endregion

        #region .ctor
        public Receiver()
        {
            DateAdded = DateTime.Now;

            // DefaultReceiverButtons and Controllers are not created here and stay null until
            // assigned.
            Channels = new HashSet<ReceiverChannel>();
            Commands = new HashSet<ReceiverCommand>();
            Events = new HashSet<ReceiverEvent>();
        }
        #endregion

        #region .ctor used in serialization
        /// <summary>
        /// Does not chain to the parameterless constructor, so DateAdded keeps its default and
        /// Channels, Commands and Events stay null.
        /// </summary>
        public Receiver(SerializationInfo info, StreamingContext context)
        {
            SerialNumber = info.GetInt64(nameof(SerialNumber));
            // Goes through the Mac setter, so a deserialized receiver ends up with IsAuthorized
            // false.
            Mac = info.GetString(nameof(Mac));
            Description = info.GetString(nameof(Description));
            // Read back as a byte while GetObjectData writes the enum value, so NetworkMode's
            // numeric values need to fit in a byte.
            NetworkMode = (ReceiverNetworkMode)info.GetByte(nameof(NetworkMode));
            FirmwareVersion = info.GetInt32(nameof(FirmwareVersion));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(SerialNumber), SerialNumber);
            info.AddValue(nameof(Mac), Mac);
            info.AddValue(nameof(Description), Description);
            info.AddValue("Discriminator", Discriminator);
            info.AddValue("NetworkMode", NetworkMode);
            info.AddValue(nameof(FirmwareVersion), FirmwareVersion);
        }
        #endregion
    }
}
