using System;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// AMBE voice calls of a media dock channel over HID: the frames are sent with the channel
    /// number in front and received as HID application data.
    /// </summary>
    public class HidAmbeAudioDevice : AmbeAudioDevice
    {
        private SwiftHidClient m_client;
        private readonly byte m_channel;

        internal HidAmbeAudioDevice([NotNull] SwiftHidClient client, int channel)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            m_channel = (byte)channel;
            m_client.DataReceived += data_received;
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                m_client.DataReceived -= data_received;
                m_client = null;
            }
        }

        protected override void SendFrame(SwiftAmbeAudioFrame frame)
        {
            var data = frame.Render();
            var packet = new byte[data.Length + 1];
            packet[0] = m_channel;
            Buffer.BlockCopy(data, 0, packet, 1, data.Length);
            m_client.Send(packet);
        }

        private void data_received(ClientBase sender, Message args)
        {
            if (args is HidApplicationMessage message && message.Payload?.Length > 0 && message.Payload[0] == m_channel)
            {
                OnFrameReceived(null, message.Payload, 1);
            }
        }
    }
}
