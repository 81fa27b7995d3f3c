/*
 * Models a Swift7 tracker. Each of five connection types (CAI, NRF, local IP, RalreNex, GSM) is
 * mapped to its own client, and device operations are forwarded to that client, with user data and
 * event-logic data kept in the device file user.dat. Create picks the most specific firmware
 * subclass, and the subclasses add stored audio, SD indexes and a newer EL format. Firmware update
 * is offered only when the client is the local IP one.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using GALVETIX.Swift.Audio.Formats.SwiftPcm;
using GALVETIX.Swift.Audio.Formats.Wav;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.CommonUtils;
using GALVETIX.Swift.DeviceConnectors.Core;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Configurations;
using GALVETIX.Swift.Messages.Swift.Messages.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages;
namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7
{
    /// <summary>
    /// Lists the firmware-specific subclasses so that XmlSerializer can handle them through this
    /// type.
    /// </summary>
    [XmlInclude(typeof(Swift7TrackerDeviceV030006))]
    [XmlInclude(typeof(Swift7TrackerDeviceV03000A))]
    [XmlInclude(typeof(Swift7TrackerDeviceV03000F))]
    [XmlInclude(typeof(Swift7TrackerDeviceV040001))]
    public class Swift7TrackerDevice : SwiftDeviceV2, IFwUpdateSwiftClient, ISwiftCommonOperations,
         IConfigurationSwiftClient, IElSwiftClient, IEmulatorSwiftClient, ILicensedSwiftClient, ISwiftHistoryOperations
    {
        /// <summary>
        /// RalreNex links use this smaller message size instead of MaxMessageSize.
        /// </summary>
        public const int MaxCaiMessageSize = 400;
        /// <summary>
        /// Message size limit for every client here except RalreNex; MaxTimeOut is passed alongside
        /// it to all the same clients.
        /// </summary>
        public const int MaxMessageSize = 512;
        public const int MaxTimeOut = 200;
        /// <summary>
        /// Used when a CAI or RalreNex target is given with port 0.
        /// </summary>
        public const ushort DefaultCaiPort = 4004;
        public const ushort DefaultNrfPort = 44004;

        public const string TrackerUserDataFile = "user.dat";

        /// <summary>
        /// A target port of 0 is replaced with DefaultCaiPort, and the ref parameter hands the new
        /// connection back to the caller.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            if (connection.Target.Port == 0)
                connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            return new SwiftRoIpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftIpLocalConnection connection)
        {
            return new SwiftSt002XcmpTcpClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Keeps the relay endpoint's address and port and replaces only a port-0 target with
        /// DefaultCaiPort.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftRalrenexConnection connection)
        {
            if (connection.Target.Port == 0)
                connection = new SwiftRalrenexConnection(new SwiftIpRemoteConnection(connection.Address, connection.Port), new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            return new SwiftRalrenexClient(ref connection, MaxCaiMessageSize);
        }

        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            return new SwiftGsmClient(connection, MaxMessageSize, MaxTimeOut);
        }

        /// <summary>
        /// Matches the five GetClient overloads above.
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[] { typeof(SwiftCaiConnection), typeof(SwiftNrfConnection), typeof(SwiftIpLocalConnection), typeof(SwiftRalrenexConnection), typeof(SwiftGsmConnection) };
        }

        /// <summary>
        /// Among the GetClient overloads here, only the local IP one creates a
        /// SwiftSt002XcmpTcpClient, so firmware update is null on every other link.
        /// </summary>
        public override IFwUpdateSwiftClient SupportFirmwareUpdate => Client is SwiftSt002XcmpTcpClient ? (IFwUpdateSwiftClient)this : null;

        /// <summary>
        /// Both conditions must hold: the base check and a firmware version of 3.0.6 or higher. For
        /// example, 3.0.5 is rejected even if the base check accepts it.
        /// </summary>
        public override bool IsSupportedFirmware(Configurations.Firmware.SwiftFirmware firmware, bool includeCompatible)
        {
            return base.IsSupportedFirmware(firmware, includeCompatible) && firmware.FirmwareId >= Swift7TrackerDeviceV030006.MinimumFirmwareVer;
        }

        /// <summary>
        /// Thresholds are tested from highest to lowest, so the newest matching subclass wins.
        /// Example: firmware 3.0.12 fails 4.0.1 and 3.0.15 but passes 3.0.10, giving V03000A; 3.0.5
        /// falls through to this base class.
        /// </summary>
        public static Swift7TrackerDevice Create(SwiftDeviceInfo deviceInfo)
        {
            if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV040001.MinimumFirmwareVer)
                return new Swift7TrackerDeviceV040001() { DeviceInfo = deviceInfo };

            if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV03000F.MinimumFirmwareVer)
                return new Swift7TrackerDeviceV03000F() { DeviceInfo = deviceInfo };

            if (deviceInfo.FirmwareId >= Swift7TrackerDeviceV03000A.MinimumFirmwareVer)
                return new Swift7TrackerDeviceV03000A() { DeviceInfo = deviceInfo };

            return deviceInfo.FirmwareId >= Swift7TrackerDeviceV030006.MinimumFirmwareVer ? new Swift7TrackerDeviceV030006() { DeviceInfo = deviceInfo } : new Swift7TrackerDevice() { DeviceInfo = deviceInfo };
        }

        public override void ReadConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Configuration = Client.ReadConfiguration(progress);
        }

        public override void WriteConfiguration(IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteConfiguration(Configuration, progress);
        }

        /// <summary>
        /// Reported EL version; the 4.0.1 subclass overrides it to 4.
        /// </summary>
        public virtual byte ElVersion => 2;

        #region implementation of IElSwiftClient

        public void WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteElConfiguration(elConfiguration, progress);
        }

        /// <summary>
        /// Writes the EL configuration before user.dat; unlike the Gob tracker, no system reset
        /// follows.
        /// </summary>
        public void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteElConfiguration(elConfiguration, progress);
            Client.WriteUserData(TrackerUserDataFile, data, progress);
        }

        /// <summary>
        /// Returns user.dat, the same data as ReadUserData, not the EL configuration.
        /// </summary>
        public override byte[] ReadEventLogic(Progress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadUserData(TrackerUserDataFile, progress);
        }

        public override void ExecuteElHandler(byte[] elHandler)
        {
            Client.ExecuteElHandler(elHandler);
        }

        #endregion

        #region implementation of ISwiftCommonOperations

        public override void WriteUserData(byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteUserData(TrackerUserDataFile, data, progress);
        }

        public override byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadUserData(TrackerUserDataFile, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            Client.EraseUserData(TrackerUserDataFile, progress);
        }

        public virtual void ClearEl()
        {
            // Writes the same fixed EL block as the Gob tracker, with no progress reporting; the
            // 4.0.1 subclass writes a shorter block instead.
            Client.WriteElConfiguration(new List<byte[]> { new byte[] { 0xff, 0xff, 0xff, 0xff, 0x01, 0x00, 0x02, 0x00, 0x03, 0x00, 0x04, 0x00, 0x05, 0x00, 0x06, 0x00, 0x07, 0x00, 0x08, 0x00, 0x09, 0x00, 0x0a, 0x00, 0x0b, 0x00, 0x0c, 0x00, 0x00, 0x13, 0x00, 0x0d, 0x1b, 0x09, 0x81, 0xff, 0x33, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c } }, null);
        }

        public override void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // External memory is cleared by formatting the SD card through the client.
            Client.FormatSdCard(progress, 1, 5000);
        }

        #endregion

        #region implementation of ISwiftHistoryOperations

        public override List<MixedData> GetDeviceHistory(DateTime starTime, DateTime endTime, IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.GetDeviceHistory(starTime, endTime, progress);
        }

        public override SwiftDeviceInfo SetDeviceInfo(byte[] encryptedServerData, IProgress<SwiftProgressEventArgs> progress)
        {
            // The returned info replaces the cached DeviceInfo before it is returned.
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData, progress);
            return DeviceInfo;
        }

        #endregion

        #region implementation of IEmulatorSwiftClient

        public override void TurnOnEmulationMode()
        {
            Client.TurnOnEmulationMode();
        }

        public override void PostGpsPoint(GPSData gps, DateTime dateTime)
        {
            Client.PostGpsPoint(gps, dateTime);
        }

        #endregion

        public override List<SwiftSdGpsSession> ReadDeviceHistoryIndex(IProgress<SwiftProgressEventArgs> progress)
        {
            return Client.ReadDeviceHistoryIndex(progress);
        }
    }
}
