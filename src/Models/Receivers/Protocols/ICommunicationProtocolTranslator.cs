using RENLABEX.CloudFlex.Models.Receivers.Controllers;
using RENLABEX.CloudFlex.Models.Receivers.Events;
using RENLABEX.CloudFlex.Models.Receivers.Schedules;

using System;
using System.Collections.Generic;

namespace RENLABEX.CloudFlex.Models.Receivers.Protocols
{
    /// <summary>
    /// Translates between the cloud model and one device protocol. Every outbound method only
    /// builds a list of ReceiverCommand to send; none of them is described as sending anything
    /// itself.
    /// </summary>
    public interface ICommunicationProtocolTranslator
    {
        #region Properties
        
        /// <summary>
        /// Together with ProtocolVersion, names the protocol this translator handles.
        /// </summary>
        string ProtocolName { get; }
        
        Version ProtocolVersion { get; }
        
        /// <summary>
        /// Delimiter placed between commands in this protocol's wire format.
        /// </summary>
        string ProtocolCommandDelimiter { get; }
        
        /// <summary>
        /// Block size for bootloader code reads and writes, used with ReadBootloadCode and
        /// WriteBootloadCode. Firmware data is split into chunks of this size, so 1024 bytes with a
        /// block size of 256 gives four writes.
        /// </summary>
        int BootloaderCodeBlockSize { get; }

        #endregion

        #region Methods: Inbound

        /// <summary>
        /// Parses inbound data from the given <c>Dictionary</c> into an entity
        /// aggregation object.
        /// </summary>
        /// <param name="values">Inbound data</param>
        /// <returns>Entity aggregation data</returns>
        List<object> ParseInboundData(IDictionary<string, string> values);

        /// <summary>
        /// Parses inbound data from the given <c>Dictionary</c> into an entity
        /// aggregation object.
        /// </summary>
        /// <param name="values">Inbound data</param>
        /// <returns>Entity aggregation data</returns>
        List<object> ParseInboundData(IDictionary<string, List<string>> values);

        #endregion


        #region Methods: Outbound - Commands Management

        /// <summary>
        /// Parses outbound commands that should be sent to the receiver.
        /// </summary>
        /// <param name="receiver">The receiver to parse outbound commands for</param>
        /// <param name="pingOnly">
        /// Returns <c>TRUE</c> if the outbound command should be ONLY a ping.
        /// Returns <c>FALSE</c> otherwise.
        /// </param>
        /// <param name="limit">Maximum amount on commands to return</param>
        /// <returns>Outgoing commands to send to the receiver</returns>
        List<ReceiverCommand> GetCommandsToSend(Receiver receiver, out bool pingOnly, int? limit = null);

        /// <summary>
        /// Sends a ping command to the receiver, checking the receiver's authorization
        /// status from the data in the receiver record.
        /// </summary>
        /// <param name="receiver">A receiver to ping</param>
        /// <returns>Ping commands</returns>
        List<ReceiverCommand> SendPing(Receiver receiver);

        /// <summary>
        /// Sends a ping command to the receiver, using the provided authorization
        /// status.
        /// </summary>
        /// <param name="isAuthorized">Is the receiver authorized?</param>
        /// <returns>Ping commands</returns>
        List<ReceiverCommand> SendPing(bool isAuthorized);

        /// <summary>
        /// Generates commands to update the receiver configuration.
        /// </summary>
        /// <param name="receiver">A receiver</param>
        /// <param name="sendName">Send the receiver name</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendReceiver(Receiver receiver, bool sendName = true);

        /// <summary>
        /// Generates commands to update the receiver channels.
        /// </summary>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendChannel(params ReceiverChannel[] channels);

        /// <summary>
        /// Generates commands to update the receiver remote controllers.
        /// </summary>
        /// <param name="controllers">Controllers</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendController(params ReceiverController[] controllers);

        /// <summary>
        /// Generates commands to update the receiver events.
        /// </summary>
        /// <param name="events">Receiver Events</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendEvent(params ReceiverEvent[] events);

        /// <summary>
        /// Generates commands to update the receiver schedules.
        /// </summary>
        /// <param name="receiverSchedules">Schedules</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendSchedule(params ReceiverSchedule[] receiverSchedules);

        /// <summary>
        /// Generates commands to clear the receiver schedules.
        /// </summary>
        /// <param name="receiverScheduleNumbers">Schedule number</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendScheduleClear(params int[] receiverScheduleNumbers);

        /// <summary>
        /// Generates commands to update the receiver schedule exceptions.
        /// </summary>
        /// <param name="receiverScheduleExceptions">Schedule exceptions</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendScheduleException(params ReceiverScheduleException[] receiverScheduleExceptions);

        /// <summary>
        /// Generates commands to clear the receiver schedule exceptions.
        /// </summary>
        /// <param name="receiverScheduleExceptionNumbers">Schedule Exception number</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> SendScheduleExceptionClear(params int[] receiverScheduleExceptionNumbers);

        /// <summary>
        /// Generates commands to request controller channel activation from the
        /// receiver using a CLIP ID.
        /// </summary>
        /// <param name="fullPhoneNumber">Complete phone number to activate</param>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestChannelActivationFromClip(string fullPhoneNumber, params ReceiverChannel[] channels);

        /// <summary>
        /// Generates commands to request controller channel activation from the
        /// receiver using a CLIP ID.
        /// </summary>
        /// <param name="fullPhoneNumber">Complete phone number to activate</param>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestChannelActivationFromClip(string fullPhoneNumber, params int[] channels);

        /// <summary>
        /// Generates commands to request controller channel activation from the
        /// receiver using a Virtual Controller.
        /// </summary>
        /// <param name="virtualControllerSerialNumber">Virtual Controller's serial number</param>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestChannelActivation(string virtualControllerSerialNumber = null, params ReceiverChannel[] channels);

        /// <summary>
        /// Generates commands to request controller channel activation from the
        /// receiver using a Virtual Controller.
        /// </summary>
        /// <param name="virtualControllerSerialNumber">Virtual Controller's serial number</param>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestChannelActivation(string virtualControllerSerialNumber = null, params int[] channels);

        /// <summary>
        /// Generates commands to request removal of the provided remote controllers.
        /// </summary>
        /// <param name="controllers">Controllers</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestControllerRemove(params ReceiverController[] controllers);

        /// <summary>
        /// Generates commands to request removal of the provided remote controllers.
        /// </summary>
        /// <param name="controllers">Controllers</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestControllerRemove(params int[] controllers);

        /// <summary>
        /// Generates commands to request removal of all remote controllers.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestAllRemoteControllersRemove();

        /// <summary>
        /// Generates commands to request removal of all schedules.
        /// </summary>
        /// <param name="r">Receiver record</param>
        /// <param name="forceAll">Force all schedules to be deleted and recreated</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestAllSchedulesRemove(Receiver r, bool forceAll = false);

        /// <summary>
        /// Generates commands to request removal of all schedule exceptions.
        /// </summary>
        /// <param name="r">Receiver record</param>
        /// <param name="forceAll">Force all schedule exceptions to be deleted and recreated</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestAllScheduleExceptionsRemove(Receiver r, bool forceAll = false);

        /// <summary>
        /// Generates commands to update the receiver clock.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestClockUpdate();

        /// <summary>
        /// Generates commands to update the receiver's network connection if
        /// the receiver supports Wi-Fi networking.
        /// All arguments are mandatory if DHCP is not used.
        /// </summary>
        /// <param name="ssid">Network SSID</param>
        /// <param name="password">Network Password</param>
        /// <param name="mac">Receiver MAC Address</param>
        /// <param name="ip">When using static IP - Receiver IP Address</param>
        /// <param name="gateway">When using static IP - Gateway Address</param>
        /// <param name="netmask">When using static IP - Netmask</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestConnectToNetwork(
            string ssid,
            string password,
            string mac = null,
            string ip = null,
            string gateway = null,
            string netmask = null
        );

        /// <summary>
        /// Generates commands to request removal of all remote events.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> RequestAllEventsRemove();

        /// <summary>
        /// Cancels an unfinished data fetch from the receiver.
        /// </summary>
        /// <returns>Cancel commands</returns>
        List<ReceiverCommand> CancelFetch();

        /// <summary>
        /// Fetches the selected data from the receiver.
        /// </summary>
        /// <param name="what">Data indicator</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> Fetch(SyncData what = SyncData.All);

        /// <summary>
        /// Fetches the receiver configuration.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchConfiguration();

        /// <summary>
        /// Fetches receiver channels.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchChannels();

        /// <summary>
        /// Fetches receiver RF controllers and devices.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchControllers();

        /// <summary>
        /// Fetches receiver events.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchEvents();

        /// <summary>
        /// Fetches the provided receiver channels.
        /// </summary>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchChannel(params ReceiverChannel[] channels);

        /// <summary>
        /// Fetches the provided receiver channels.
        /// </summary>
        /// <param name="channels">Channels</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchChannel(params int[] channels);

        /// <summary>
        /// Fetches the provided receiver RF controllers and devices.
        /// </summary>
        /// <param name="controllers">Controllers</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchController(params ReceiverController[] controllers);

        /// <summary>
        /// Fetches the provided receiver RF controllers and devices.
        /// </summary>
        /// <param name="controllers">Controllers</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchController(params int[] controllers);

        /// <summary>
        /// Fetches the provided receiver events.
        /// </summary>
        /// <param name="events">Events</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchEvent(params ReceiverEvent[] events);

        /// <summary>
        /// Fetches the provided receiver events.
        /// </summary>
        /// <param name="events">Events IDs</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchEvent(params long[] events);

        /// <summary>
        /// Fetches available networks near the receiver if it supports
        /// Wi-Fi networking.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchNetworks();

        /// <summary>
        /// Fetches schedules from the receiver.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> FetchSchedulers();

        #endregion

        #region Methods: Outbound - Bootloader

        /// <summary>
        /// Starts receiver's bootloader mode.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> StartBootloadMode();

        /// <summary>
        /// Reads a portion of memory in the receiver's bootloader mode.
        /// </summary>
        /// <param name="address">Address</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> ReadBootloadCode(int address);

        /// <summary>
        /// Writes to a portion of memory in the receiver's bootloader mode.
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="data">Data to write</param>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> WriteBootloadCode(int address, byte[] data);

        /// <summary>
        /// Erases receiver's bootloader memory.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> EraseBootloadCode();

        /// <summary>
        /// Exits receiver's bootloader mode.
        /// </summary>
        /// <returns>Outbound commands to sent to the receiver</returns>
        List<ReceiverCommand> ExitBootloadMode();

        #endregion
    }
}
