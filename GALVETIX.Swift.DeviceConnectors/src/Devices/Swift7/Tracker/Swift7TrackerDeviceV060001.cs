/*
 * Version 6 tracker firmware moves event logic to the V4Gob command type, adds a real-time clock,
 * reports no configuration support and passes "64" to the FTP-based stored audio and history
 * commands. The Support properties report availability, while the Get methods build the command
 * objects and throw SwiftDeviceNotConnectedException when Client is null. Event logic availability
 * is still withheld in reprogramming mode, as in the parent class.
 */
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.El;
using GALVETIX.Swift.DeviceConnectors.Commands.History;
using GALVETIX.Swift.DeviceConnectors.Commands.StoredAudio;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Tracker
{
    public class Swift7TrackerDeviceV060001: Swift7TrackerDeviceV050200
    {
        /// <summary>
        /// Hides the base class's c_elInfo; SupportEventLogic and GetEventLogic here both use this
        /// version 4 info, so the command object and its reported info agree.
        /// </summary>
        private static readonly SwiftElMemberInfo c_elInfo = new SwiftElMemberInfo(typeof(SwiftElCommandsV4Gob), 4, ushort.MaxValue);

        /// <summary>
        /// Null reports configuration as unsupported for this firmware.
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration => null;

        public override SwiftElMemberInfo SupportEventLogic
        {
            get
            {
                var xcmpTcpClient = Client as SwiftClients.SwiftObXcmpTcpClient;
                if (xcmpTcpClient != null && xcmpTcpClient.DeviceState == Messages.XnlXcmp.Messages.XCMP.DeviceManagement.DeviceStates.ReprogrammingMode)
                {
                    return null;
                }
                return c_elInfo;
            }
        }

        /// <summary>
        /// Builds on GetUserData, so an FTP-based user data object is created along with each event
        /// logic object.
        /// </summary>
        public override SwiftElBase GetEventLogic()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftElCommandsV4Gob(Client, GetUserData(), c_elInfo);
        }

        private static readonly SwiftMemberInfo c_rtcInfo = new SwiftMemberInfo(typeof(SwiftRealTimeClock));

        /// <summary>
        /// Shared static info, unlike the new instances built by the audio and history properties
        /// below.
        /// </summary>
        public override SwiftMemberInfo SupportRealTime => c_rtcInfo;

        public override SwiftRealTimeClock GetRealTimeClock()
        {
            if (Client == null)
            {
                throw new SwiftDeviceNotConnectedException(this);
            }
            return new SwiftRealTimeClock(Client);
        }

        public override SwiftStoredAudioBase SupportStoredAudio => new St002AmbeStoredAudioCommands(SupportFtp, "64");

        public override SwiftHistoryCommands SupportHistory => new SwiftTickIndexedHistoryDumpCommands(Client, SupportFtp, "64");
    }
}
