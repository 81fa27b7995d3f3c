using System;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// 8 kHz PCM voice calls through the ST002 transfer board's audio port.
    /// </summary>
    public class Pcm8KAudioSt002Device : Pcm8KAudioDevice
    {
        private SwiftSt002TransferClient m_client;

        internal Pcm8KAudioSt002Device([NotNull] SwiftSt002TransferClient client)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            m_client.AudioFrameReceived += audio_frame_received;
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                m_client.AudioFrameReceived -= audio_frame_received;
                m_client = null;
            }
        }

        protected override void SendFrame(byte[] frame)
        {
            m_client.SendAudio(frame);
        }

        private void audio_frame_received(object sender, ConnectorDataRecievedEventArgs args)
        {
            OnFrameReceived(args.Source as SwiftXnlEndPoint, args.Data);
        }
    }
}
