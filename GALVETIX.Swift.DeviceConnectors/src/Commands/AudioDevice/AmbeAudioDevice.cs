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
    /// AMBE voice calls in SwiftAmbeAudioFrame frames of 160 ms, in both directions; a frame
    /// without audio ends the call. The subclass carries the frames to and from its device.
    /// </summary>
    public abstract class AmbeAudioDevice : SwiftAudioBase
    {
        protected AmbeAudioDevice()
            : base(AudioCodecIds.Ambe)
        {
        }

        public override CallControlMessages CallControlMode { get; set; }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            PlayFrames(call, audioFile, NsAudio.GetFrameSize(StreamCodec, 160), progress, payload =>
                SendFrame(new SwiftAmbeAudioFrame(call.CallType, call.Source, call.Destination) { Payload = SwiftAmbeAudioFile.Render(payload) }));
        }

        public override void StopAudio()
        {
            if (AudioCallState.Stop())
            {
                SendFrame(new SwiftAmbeAudioFrame(CallControlTypes.Undefined, 0, 0));
            }
        }

        /// <summary>
        /// Sends a frame to the device.
        /// </summary>
        protected abstract void SendFrame(SwiftAmbeAudioFrame frame);

        /// <summary>
        /// A frame from the device, at offset in data: a terminator stops the call, audio is raised.
        /// </summary>
        protected void OnFrameReceived(SwiftXnlEndPoint source, byte[] data, int offset)
        {
            try
            {
                var frame = new SwiftAmbeAudioFrame(data, offset);
                if (frame.IsTerminator)
                {
                    AudioCallState.Stop();
                    return;
                }

                var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source, frame.Destination, frame.CallState);
                OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(source, call, StreamCodec, SwiftAmbeAudioFile.Parse(frame.Payload)));
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
