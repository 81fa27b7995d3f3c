using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.Swift7;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// AMBE voice calls through the ST002 AMBE transfer board: SwiftAmbeAudioFrame frames of 160 ms
    /// in both directions; a frame without audio ends the call.
    /// </summary>
    public class AmbeSt002Audio : SwiftAudioBase
    {
        private SwiftSt002TransferClient m_client;

        internal AmbeSt002Audio([NotNull] SwiftSt002TransferClient client)
            : base(AudioCodecIds.Ambe)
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
                AudioCallState.CurrentCall = call;
                AudioCallState.State = SwiftAudioCallState.CallStates.InProgress;
                while (loaded < audioFile.Payload.Length && AudioCallState.State == SwiftAudioCallState.CallStates.InProgress)
                {
                    var length = Math.Min(frameSize, audioFile.Payload.Length - loaded);
                    var payload = new byte[frameSize];
                    Array.Copy(audioFile.Payload, loaded, payload, 0, length);
                    m_client.SendAudio(new SwiftAmbeAudioFrame(call.CallType, call.Source, call.Destination) { Payload = SwiftAmbeAudioFile.Render(payload) });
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
                m_client.SendAudio(new SwiftAmbeAudioFrame(CallControlTypes.Undefined, 0, 0));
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
                var frame = new SwiftAmbeAudioFrame(args.Data, 0);
                if (frame.IsTerminator)
                {
                    AudioCallState.Stop();
                    return;
                }

                var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source, frame.Destination, frame.CallState);
                OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(args.Source as SwiftXnlEndPoint, call, StreamCodec, SwiftAmbeAudioFile.Parse(frame.Payload)));
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
