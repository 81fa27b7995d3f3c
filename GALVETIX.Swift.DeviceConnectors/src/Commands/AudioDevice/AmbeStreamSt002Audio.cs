using System;
using System.Diagnostics;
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

        internal AmbeStreamSt002Audio([NotNull] SwiftSt002TransferClient client)
            : base(AudioCodecIds.AmbeStream)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            m_client.AudioFrameReceived += audio_frame_received;
        }

        public override CallControlMessages CallControlMode { get; set; }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            PlayFrames(call, audioFile, NsAudio.GetFrameSize(StreamCodec, 160), progress, payload =>
                m_client.SendAudio(new SwiftAudioStreamOutAudioFrame(convert_call_type(call.CallType), call.Destination, 0, 0, SwiftAmbeAudioFile.Render(payload))));
        }

        public override void StopAudio()
        {
            if (AudioCallState.Stop())
            {
                var call = AudioCallState.CurrentCall;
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
