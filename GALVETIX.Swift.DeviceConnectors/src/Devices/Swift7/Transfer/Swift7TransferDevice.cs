/*
 * Defines the PCM ST002 transfer device, which picks a client for each connection type and hands
 * out one cached audio object made from the XNL TCP client. It offers firmware update only over
 * that connection. CreateTransfer picks this class or a subclass from the device firmware id, and
 * Disconnect releases the cached audio object before the base closes the connection.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer
{
    /// <summary>
    /// ST002
    /// </summary>
    [XmlInclude(typeof(Swift7TransferDeviceV030008))]
    [XmlInclude(typeof(Swift7TransferDeviceV060001))]
    public class Swift7TransferDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
    {
        /// <summary>
        /// Max message size
        /// </summary>
        public const int MaxMessageSize = 503;

        /// <summary>
        /// Device request timeout
        /// </summary>
        public const int MaxTimeOut = 200;

        /// <summary>
        /// Ctor
        /// </summary>
        public Swift7TransferDevice()
        {
        }

        /// <summary>
        /// Created on the first audio request and kept until Disconnect, so repeated reads of
        /// IsAudioDevice share one audio object.
        /// </summary>
        private SwiftAudioBase m_audioDevice;

        /// <summary>
        /// Supported audio type
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // GetClient builds a SwiftSt002TransferClient for XNL TCP connections, and the
                // audio object is created from that client; NRF and GSM clients yield null.
                if (Client is SwiftSt002XcmpTcpClient client)
                {
                    if (m_audioDevice == null)
                        m_audioDevice = new Pcm8KAudioSt002Device((SwiftSt002TransferClient)client);
                    return m_audioDevice;
                }
                return null;
            }
        }

        /// <summary>
        /// Close the communication channel and release all system resources
        /// </summary>
        public override void Disconnect()
        {
            // The audio object is disposed before the base disconnect, and the field is cleared so
            // the next connection gets a fresh audio object.
            m_audioDevice?.Dispose();
            m_audioDevice = null;
            base.Disconnect();
        }

        protected override SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            return new SwiftSt002TransferClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            return new SwiftXcmpNrfClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(SwiftGsmConnection connection)
        {
            // The GSM client takes only the message size; no request timeout is passed.
            return new SwiftGsmClient(connection, MaxMessageSize);
        }

        public override IFwUpdateSwiftClient SupportFirmwareUpdate
        {
            get
            {
                // Here only XNL TCP connections offer firmware update; Swift7TransferDeviceV030008
                // overrides this to return itself on every connection type.
                if (Connection is SwiftXnlTcpConnection)
                    return this;
                return null;
            }
        }

        /// <summary>
        /// Gets the type of possible connections
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[]
            {
                typeof(SwiftNrfConnection),
                typeof(SwiftXnlTcpConnection),
                typeof(SwiftGsmConnection)
            };
        }

        /// <summary>
        /// Supported configuration
        /// </summary>
        public override SwiftMemberInfo SupportConfiguration
        {
            get { return new SwiftMemberInfo(typeof(SwiftConfigurationCommands)); }
        }

        /// <summary>
        /// Get configuration commands
        /// </summary>
        /// <returns>A set of configuration commands</returns>
        /// <exception cref="SwiftDeviceNotConnectedException"><see cref="SwiftDevice.Client"/> is null</exception>
        public override SwiftConfigurationCommands GetConfigurationCommands()
        {
            if (Client == null)
                throw new SwiftDeviceNotConnectedException(this);
            // Each call wraps the current Client in a new command set.
            return new SwiftConfigurationCommands(Client);
        }

        public static SwiftDevice CreateTransfer(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                case 3:
                    // Example: an id of 3.0.7 gets this base class, while 3.0.8 or later gets
                    // Swift7TransferDeviceV030008, which adds firmware update over every
                    // connection type. Version 6 gets the variant without configuration support,
                    // and any other value gets SwiftUnknownDevice.
                    if (deviceInfo.FirmwareId >= Swift7TransferDeviceV030008.MinimumFirmwareVer)
                        return new Swift7TransferDeviceV030008 { DeviceInfo = deviceInfo };
                    return new Swift7TransferDevice { DeviceInfo = deviceInfo };
                case 6:
                    return new Swift7TransferDeviceV060001 { DeviceInfo = deviceInfo };
                default:
                    return new SwiftUnknownDevice { DeviceInfo = deviceInfo };
            }
        }
    }
}
