/*
 * Defines the stream-based AMBE ST002 transfer device of the V2 family. It chooses an XCMP client
 * by connection type and exposes audio only through the XNL TCP transfer client. CreateTransferV2
 * accepts firmware Version 6 only.
 */
using System;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.DeviceConnectors.Commands;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1;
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
    public class SwiftSt002V2AmbeTransferDevice : SwiftSt002BaseDevice, IFwUpdateSwiftClient, ISwiftCommonOperations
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
        public SwiftSt002V2AmbeTransferDevice()
        {
        }

        /// <summary>
        /// Supported audio type
        /// </summary>
        public override SwiftAudioBase IsAudioDevice
        {
            get
            {
                // A new AmbeStreamSt002Audio is built on every read and this class never disposes
                // it; NRF clients or a missing client yield null.
                if (Client is SwiftSt002TransferClient client)
                    return new AmbeStreamSt002Audio(client);
                return null;
            }
        }

        protected override SwiftClient GetClient(ref SwiftXnlTcpConnection connection)
        {
            // Through this client, audio frames go to the option board's stream and audio UDP
            // ports, and XCMP requests are matched to their replies by a one-byte transaction id.
            return new SwiftSt002TransferClient(ref connection, MaxMessageSize, MaxTimeOut);
        }

        protected override SwiftClient GetClient(ref SwiftNrfConnection connection)
        {
            // NRF connections use the generic XCMP NRF client, which gets no audio because
            // IsAudioDevice accepts only SwiftSt002TransferClient.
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
            // Version 6 is the only value that maps to this class; every other value, 3 included,
            // gives SwiftUnknownDevice.
            switch (deviceInfo.FirmwareId.Version)
            {
                case 6:
                    return new SwiftSt002V2AmbeTransferDevice {DeviceInfo = deviceInfo};
                default:
                    return new SwiftUnknownDevice {DeviceInfo = deviceInfo};
            }
        }
    }
}
