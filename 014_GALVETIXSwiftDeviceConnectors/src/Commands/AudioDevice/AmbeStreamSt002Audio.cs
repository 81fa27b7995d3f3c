using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// AMBE voice calls through the ST002 (version 2) board's audio stream: outgoing audio frames
    /// and a cease command, incoming stream frames.
    /// </summary>
    public class AmbeStreamSt002Audio : SwiftAudioBase
    {
        private SwiftSt002TransferClient m_client;
        private SwiftAudioCallInfo m_outCall;

        internal AmbeStreamSt002Audio([NotNull] SwiftSt002TransferClient client)
            : base(AudioCodecIds.AmbeStream)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            m_client.AudioFrameReceived += audio_frame_received;
        }

        public override CallControlMessages CallControlMode { get; set; }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            if (call == null) throw new ArgumentNullException(nameof(call));
            var frameSize = NsAudio.GetFrameSize(StreamCodec, 160);
            var frameTime = NsAudio.GetFrameTime(StreamCodec, frameSize);
            var loaded = 0;
            try
            {
                m_outCall = call;
                while (loaded < audioFile.Payload.Length && m_outCall != null)
                {
                    var length = Math.Min(frameSize, audioFile.Payload.Length - loaded);
                    var payload = new byte[frameSize];
                    Array.Copy(audioFile.Payload, loaded, payload, 0, length);
                    m_client.SendAudio(new SwiftAudioStreamOutAudioFrame(convert_call_type(call.CallType), call.Destination, 0, 0, SwiftAmbeAudioFile.Render(payload)));
                    loaded += length;
                    Thread.Sleep(frameTime);
                    progress?.Report(new SwiftProgressEventArgs(audioFile.Payload.Length, loaded));
                }
            }
            finally
            {
                StopAudio();
            }
        }

        public override void StopAudio()
        {
            var call = m_outCall;
            m_outCall = null;
            if (call != null)
            {
                m_client.SendAudio(new SwiftAudioStreamOutCommandFrame(OutgoingCommands.CallTransmitCease, convert_call_type(call.CallType), call.Destination, 0, 0));
            }
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                m_client.AudioFrameReceived -= audio_frame_received;
                m_client = null;
            }
        }

        private void audio_frame_received(object sender, ConnectorDataRecievedEventArgs args)
        {
            try
            {
                if (SwiftAudioStreamIncFrame.Create(args.Data, 0) is SwiftAudioStreamIncAudioFrame frame)
                {
                    var call = new SwiftAudioCallInfo(CallControlTypes.GroupCall, AudioSources.Radio, frame.SourceRadio, frame.TargetRadio, CallControlStates.AudioAvailable);
                    OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(args.Source as SwiftXnlEndPoint, call, StreamCodec, SwiftAmbeAudioFile.Parse(frame.Audio)));
                }
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }

        private static CallTypes convert_call_type(CallControlTypes callType)
        {
            switch (callType)
            {
                case CallControlTypes.PrivateCall:
                case CallControlTypes.EnhancedPrivateCall:
                    return CallTypes.EnhancedPrivateCall;
                case CallControlTypes.BroadcastCall:
                    return CallTypes.BroadcastCall;
                default:
                    return CallTypes.GroupCall;
            }
        }
    }
}
