/*
 * Connects a tracker device over one of three transports and forwards its operations to the
 * connected client. The GetClient overload is picked by the connection type: a local IP
 * connection, an NRF connection or a CAI connection, each building its own client, and
 * GetInterfaces lists exactly these three types. Most operations are direct pass-throughs to
 * Client; the class adds only the fixed sizes and start address held in its constants, the CAI
 * port default and a firmware support check. DeviceInfo is the one piece of state the class itself
 * writes.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.Configurations.Configurations.SwiftTransferV1;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.Configurations.Models;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift6.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Messages.Swift.Messages.Data;
using GALVETIX.Swift.Messages.SwiftV1.Messages.Transfer;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement;


namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift6
{
    public class Swift6TrackerDevice : SwiftDevice, IFwUpdateSwiftClient, ISwiftCommonOperations, ILicensedSwiftClient, IExtMemSwiftClient, IEmulatorSwiftClient, ISwiftHistoryOperations
    {
        #region Public properties

        /// <summary>
        /// Used by the CAI client when the target port is 0; NRF clients use DefaultNrfPort.
        /// </summary>
        public const UInt16 DefaultCaiPort = 4004;
        /// <summary>
        /// The NRF GetClient in this class does not apply this value; the NRF connection is passed
        /// to its client as given.
        /// </summary>
        public const UInt16 DefaultNrfPort = 44004;

        #endregion

        #region Constants

        /// <summary>
        /// User data and event logic are both read as this fixed 64 KiB block.
        /// </summary>
        private const UInt32 TrackerUserDataSize = 65536u;

        /// <summary>
        /// External memory is read from ExtMemStartAddr for this many bytes: 0x10000 + 8257536 =
        /// 8323072, so the read ends at 0x7F0000.
        /// </summary>
        public const UInt32 TrackerExtMemSize = 8257536u;

        /// <summary>
        /// Same value as TrackerUserDataSize; it is passed as the start address of the external
        /// memory read.
        /// </summary>
        public const UInt32 ExtMemStartAddr = 65536;

        /// <summary>
        /// Neither this nor MaxTimeOut is passed to any client created here, since each client
        /// constructor takes only the connection.
        /// </summary>
        public const Int32 MaxMessageSize = 512;

        public const Int32 MaxTimeOut = 200;

        #endregion

        #region SwiftDevice overriden methods

        protected override SwiftClient GetClient(ref SwiftIpLocalConnection connection)
        {
            return new Swift6TrackerRndisClient(ref connection);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new Swift6TrackerNrfClient(ref connection);
        }

        #endregion

        #region ISwiftDevice Members

        /// <summary>
        /// A target port of 0 is replaced by DefaultCaiPort, keeping the address and relay
        /// connection, before the client is built.
        /// </summary>
        protected override SwiftClient GetClient(ref SwiftCaiConnection connection)
        {
            if (connection.Target.Port == 0)
            {
                // Because connection is passed by ref, the caller also sees the replaced object; a
                // target of some address with port 0 comes back as that address with port 4004.
                connection = new SwiftCaiConnection(connection.ConnectOver, new SwiftIpRemoteConnection(connection.Target.Address, DefaultCaiPort));
            }

            return new Swift6TrackerCaiClient(ref connection);
        }

        public override Type[] GetInterfaces()
        {
            // Matches the three GetClient overloads in this class, one entry per connection type.
            return new[] { typeof(SwiftIpLocalConnection), typeof(SwiftNrfConnection), typeof(SwiftCaiConnection) };
        }

        #endregion

        #region ISwiftClient Members

        /// <summary>
        /// Unsupported firmware is rejected before any data is sent to the client.
        /// </summary>
        public override void UpdateFirmware(SwiftFirmware firmware, IProgress<SwiftProgressEventArgs> progress)
        {

            if (!IsSupportedFirmware(firmware))
                throw new SwiftDeviceUnsupportedFirmwareException(firmware, this);

            // Progress is forwarded unchanged, so the client alone decides how often updates are
            // reported.
            Client.UpdateFirmware(firmware, progress);
        }

        #endregion

        #region IEventHandler Members

        public void WriteElConfiguration(List<byte[]> elConfiguration, IProgress<SwiftProgressEventArgs> progress)
        {
            // Writes only the configuration blocks, unlike WriteEventLogic, which also writes user
            // data afterwards.
            Client.WriteElConfiguration(elConfiguration, progress);
        }

        /// <summary>
        /// The event logic configuration is written before the user data; a failure in the first
        /// write means the second never runs.
        /// </summary>
        public void WriteEventLogic(List<byte[]> elConfiguration, byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            // Both writes share one progress object, so its reports for the configuration are
            // followed by those for the user data.
            Client.WriteElConfiguration(elConfiguration, progress);
            Client.WriteUserData(data, progress);
        }

        public override byte[] ReadEventLogic(Progress<SwiftProgressEventArgs> progress)
        {
            // Event logic is read through the user data read with the same size, so this returns
            // the same 65536-byte block as ReadUserData.
            return Client.ReadUserData(TrackerUserDataSize, progress);
        }

        public override void ExecuteElHandler(byte[] elHandler)
        {
            Client.ExecuteElHandler(elHandler);
        }

        public override void WriteUserData(byte[] data, IProgress<SwiftProgressEventArgs> progress)
        {
            Client.WriteUserData(data, progress);
        }

        public override byte[] ReadUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            // The size is fixed rather than taken from the device, so every read asks for 65536
            // bytes.
            return Client.ReadUserData(TrackerUserDataSize, progress);
        }

        public override void EraseUserData(IProgress<SwiftProgressEventArgs> progress)
        {
            Client.EraseUserData(progress);
        }

        #endregion

        #region IExtMemSwiftClient Members

        public override byte[] ReadExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // Reads 8257536 bytes from address 65536, covering addresses 65536 up to 8323071.
            return Client.ReadExternalMemory(ExtMemStartAddr, TrackerExtMemSize, progress);
        }

        public override void ClearExternalMemory(IProgress<SwiftProgressEventArgs> progress)
        {
            // Clearing maps to the client's post-erase operation, not to an immediate erase call.
            Client.PostEraseExternalMemory(progress);
        }

        #endregion

        #region IHistoryDevice members
        public override List<MixedData> GetDeviceHistory(DateTime starTime, DateTime endTime, IProgress<SwiftProgressEventArgs> progress)
        {
            // The time range and progress are passed through unchanged; the client builds the
            // returned list.
            return Client.GetDeviceHistory(starTime, endTime, progress);
        }

        #endregion

        #region ILicensedSwiftClient Members

        public override SwiftDeviceInfo SetDeviceInfo(
            byte[] encryptedServerData,
            IProgress<SwiftProgressEventArgs> progress)
        {
            // Storing the result in DeviceInfo before returning keeps the property and the
            // returned value the same object.
            DeviceInfo = Client.SetDeviceInfo(encryptedServerData, progress);
            return DeviceInfo;
        }
        #endregion

        #region IEmulatorSwiftClient Members

        public override void TurnOnEmulationMode()
        {
            Client.TurnOnEmulationMode();
        }

        public override void PostGpsPoint(GPSData gps, DateTime dateTime)
        {
            // The point and its time are forwarded as given, with no conversion in this class.
            Client.PostGpsPoint(gps, dateTime);
        }
        #endregion


    }
}
