using System;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// AMBE voice calls through the ST002 AMBE transfer board.
    /// </summary>
    public class AmbeSt002Audio : AmbeAudioDevice
    {
        private SwiftSt002TransferClient m_client;

        internal AmbeSt002Audio([NotNull] SwiftSt002TransferClient client)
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

        protected override void SendFrame(SwiftAmbeAudioFrame frame)
        {
            m_client.SendAudio(frame);
        }

        private void audio_frame_received(object sender, ConnectorDataRecievedEventArgs args)
        {
            OnFrameReceived(args.Source as SwiftXnlEndPoint, args.Data, 0);
        }
    }
}
