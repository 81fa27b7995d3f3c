using System;
using GALVETIX.Swift.DeviceConnectors.SystemInterfaces;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid
{
    /// <summary>
    /// Client of a device reached over NRF radio through a HID dongle: each request goes to the
    /// dongle with the device's NRF address (one byte) in front of it.
    /// </summary>
    public class SwiftNrfHidClient : SwiftHidClient
    {
        /// <summary>
        /// Largest message the dongle relays, the address byte included.
        /// </summary>
        public const int MaxNrfMessageSize = 32;

        private readonly byte m_remoteAddress;

        public SwiftNrfHidClient(SwiftNrfHidConnection connection, int deviceTimeout)
            : base((connection ?? throw new ArgumentNullException(nameof(connection))).ConnectOver, MaxNrfMessageSize - 1, deviceTimeout)
        {
            m_remoteAddress = (byte)connection.RemoteAddress;
        }

        public override void Send(SwiftDeviceOperationRequest message)
        {
            if (message == null) throw new ArgumentNullException(nameof(message));
            if (message.MessageId < 0) message.MessageId = NextRequestId();

            var frame = message.Render();
            var data = new byte[frame.Length + 1];
            data[0] = m_remoteAddress;
            Buffer.BlockCopy(frame, 0, data, 1, frame.Length);
            Send(data);
        }
    }
}
