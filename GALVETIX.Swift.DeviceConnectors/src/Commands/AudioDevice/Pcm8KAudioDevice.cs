using System;
using System.Diagnostics;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// 8 kHz PCM voice calls: frames of 60 ms (960 bytes) with the call header of
    /// SwiftPcmAudioFrame, in both directions; the subclass carries them to and from its device.
    /// </summary>
    public abstract class Pcm8KAudioDevice : SwiftAudioBase
    {
        protected Pcm8KAudioDevice()
            : base(AudioCodecIds.PcmCodec8000)
        {
        }

        public override CallControlMessages CallControlMode { get; set; }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            PlayFrames(call, audioFile, SwiftPcmAudioFrame.PcmPayloadLength, progress, payload =>
                SendFrame(new SwiftPcmAudioFrame(SwiftPcmAudioFrame.EnhCallStates.CallInProgress, call.CallType, call.Source, call.Destination) { Payload = payload }.Render()));
        }

        public override void StopAudio()
        {
            if (AudioCallState.Stop())
            {
                SendFrame(new SwiftPcmAudioFrame(SwiftPcmAudioFrame.EnhCallStates.CallEnded, CallControlTypes.Undefined, 0, 0) { Payload = new byte[0] }.Render());
            }
        }

        /// <summary>
        /// Sends a rendered frame to the device.
        /// </summary>
        protected abstract void SendFrame(byte[] frame);

        /// <summary>
        /// A frame from the device: the end of the call stops it, audio is raised.
        /// </summary>
        protected void OnFrameReceived(SwiftXnlEndPoint source, byte[] data)
        {
            try
            {
                var frame = new SwiftPcmAudioFrame(data, 0);
                if (frame.CallState == SwiftPcmAudioFrame.EnhCallStates.CallEnded)
                {
                    AudioCallState.Stop();
                    return;
                }

                var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source, frame.Destination, CallControlStates.AudioAvailable);
                OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(source, call, StreamCodec, frame.Payload ?? new byte[0]));
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
