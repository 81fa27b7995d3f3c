/*
 * Defines the PCM ST002 transfer device of the V2 family, which lists no GSM connection type,
 * unlike Swift7TransferDevice. It builds a client for each connection type and caches one
 * Pcm8KAudioSt002Device created from the XNL TCP transfer client, disposing it on Disconnect.
 * CreateTransferV2 maps firmware Versions 3 and 6 to this class.
 */
using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer;
using GALVETIX.Swift.DeviceConnectors.Exceptions;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;

namespace GALVETIX.Swift.DeviceConnectors.Devices.Swift7.Transfer.V2
{
    /// <summary>
    /// ST002
    /// </summary>
    public class SwiftSt002V2TransferDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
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
        public SwiftSt002V2TransferDevice()
        {
        }

        /// <summary>
        /// Created on first use by IsAudioDevice and reused until Disconnect clears it; it is not
        /// rebuilt if Client changes in between.
        /// </summary>
        private SwiftAudioBase m_audioDevice;

        /// <summary>
        /// Supported audio type
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // Clients from the NRF path fail this test, so IsAudioDevice returns null for
                // them.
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
            // This runs before base.Disconnect, and clearing the field makes the first
            // IsAudioDevice read after reconnecting build a new audio object for the new client.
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

        /// <summary>
        /// Gets the type of possible connections
        /// </summary>
        public override Type[] GetInterfaces()
        {
            return new[]
            {
                typeof(SwiftNrfConnection),
                typeof(SwiftXnlTcpConnection)
            };
        }

        public static SwiftDevice CreateTransferV2(SwiftDeviceInfo deviceInfo)
        {
            switch (deviceInfo.FirmwareId.Version)
            {
                // Versions 3 and 6 both map to this one class, unlike the V1 factory, which splits
                // them; other values give SwiftUnknownDevice.
                case 3:
                case 6:
                    return new SwiftSt002V2TransferDevice {DeviceInfo = deviceInfo};
                default:
                    return new SwiftUnknownDevice {DeviceInfo = deviceInfo};
            }
        }
    }
}
