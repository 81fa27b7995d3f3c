using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// 8 kHz PCM voice calls through the IP gateway: frames of 60 ms (960 bytes) with the call
    /// header of SwiftPcmAudioFrame, in both directions.
    /// </summary>
    public class Pcm8KAudioIpGateDevice : SwiftAudioBase
    {
        private SwiftIpGateLanClient m_client;

        internal Pcm8KAudioIpGateDevice([NotNull] SwiftIpGateLanClient client)
            : base(AudioCodecIds.PcmCodec8000)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            IpGateXcmpConnector.AudioReceived += audio_frame_received;
        }

        public override CallControlMessages CallControlMode { get; set; }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            if (call == null) throw new ArgumentNullException(nameof(call));
            var frameSize = SwiftPcmAudioFrame.PcmPayloadLength;
            var frameTime = NsAudio.GetFrameTime(StreamCodec, frameSize);
            var loaded = 0;
            try
            {
                AudioCallState.CurrentCall = call;
                AudioCallState.State = SwiftAudioCallState.CallStates.InProgress;
                while (loaded < audioFile.Payload.Length && AudioCallState.State == SwiftAudioCallState.CallStates.InProgress)
                {
                    var length = Math.Min(frameSize, audioFile.Payload.Length - loaded);
                    var frame = new SwiftPcmAudioFrame(SwiftPcmAudioFrame.EnhCallStates.CallInProgress, call.CallType, call.Source, call.Destination)
                    {
                        Payload = new byte[frameSize]
                    };
                    Array.Copy(audioFile.Payload, loaded, frame.Payload, 0, length);
                    m_client.SendAudioPcm(frame.Render());
                    loaded += length;
                    Thread.Sleep(frameTime);
                    progress?.Report(new SwiftProgressEventArgs(audioFile.Payload.Length, loaded));
                }
            }
            finally
            {
                StopAudio();
            }

            if (AudioCallState.State == SwiftAudioCallState.CallStates.Aborted)
            {
                throw new Exceptions.SwiftDeviceOperationRejectedException("Call aborted by device", this);
            }
        }

        public override void StopAudio()
        {
            if (AudioCallState.Stop())
            {
                var end = new SwiftPcmAudioFrame(SwiftPcmAudioFrame.EnhCallStates.CallEnded, CallControlTypes.Undefined, 0, 0) { Payload = new byte[0] };
                m_client.SendAudioPcm(end.Render());
            }
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                IpGateXcmpConnector.AudioReceived -= audio_frame_received;
                m_client = null;
            }
        }

        private SwiftIpGateXcmpConnector IpGateXcmpConnector => (SwiftIpGateXcmpConnector)m_client.Connector;

        private void audio_frame_received(object sender, XnlMessage message)
        {
            try
            {
                var audio = message as XnlAudioMessage;
                if (audio == null) return;
                var frame = new SwiftPcmAudioFrame(audio.Frame, 0);
                if (frame.CallState == SwiftPcmAudioFrame.EnhCallStates.CallEnded)
                {
                    AudioCallState.Stop();
                    return;
                }

                var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source, frame.Destination, CallControlStates.AudioAvailable);
                OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(
                    new XnlXcmp.SwiftXnlEndPoint(message.SourceAddress, System.Net.IPAddress.Any, 0, XnlProtocolTypes.Xnl),
                    call, StreamCodec, frame.Payload ?? new byte[0]));
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
