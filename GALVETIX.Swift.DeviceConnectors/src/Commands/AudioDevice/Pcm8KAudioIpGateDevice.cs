using System;
using System.Net;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// 8 kHz PCM voice calls through the IP gateway.
    /// </summary>
    public class Pcm8KAudioIpGateDevice : Pcm8KAudioDevice
    {
        private SwiftIpGateLanClient m_client;

        internal Pcm8KAudioIpGateDevice([NotNull] SwiftIpGateLanClient client)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            IpGateXcmpConnector.AudioReceived += audio_frame_received;
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                IpGateXcmpConnector.AudioReceived -= audio_frame_received;
                m_client = null;
            }
        }

        protected override void SendFrame(byte[] frame)
        {
            m_client.SendAudioPcm(frame);
        }

        private SwiftIpGateXcmpConnector IpGateXcmpConnector => (SwiftIpGateXcmpConnector)m_client.Connector;

        private void audio_frame_received(object sender, XnlMessage message)
        {
            if (message is XnlAudioMessage audio)
            {
                OnFrameReceived(new XnlXcmp.SwiftXnlEndPoint(message.SourceAddress, IPAddress.Any, 0, XnlProtocolTypes.Xnl), audio.Frame);
            }
        }
    }
}
