using System;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// Live audio of a device: plays a call to the radio and raises the audio the radio sends, in
    /// the device's stream codec.
    /// </summary>
    public abstract class SwiftAudioBase : IDisposable
    {
        protected SwiftAudioBase(AudioCodecIds streamCodec)
        {
            StreamCodec = streamCodec;
        }

        /// <summary>
        /// Raised for each audio frame the device sends, and for the call state changes that carry
        /// no audio.
        /// </summary>
        public event EventHandler<AudioFrameReceivedEventArgs> AudioFrameReceived;

        /// <summary>
        /// Codec of the audio the device streams.
        /// </summary>
        public AudioCodecIds StreamCodec { get; }

        /// <summary>
        /// State of the call being played.
        /// </summary>
        protected SwiftAudioCallState AudioCallState { get; } = new SwiftAudioCallState();

        public abstract CallControlMessages CallControlMode { get; set; }

        /// <summary>
        /// Sends the audio to the radio as the given call, at about real-time speed.
        /// </summary>
        public abstract void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress);

        /// <summary>
        /// Ends the call being played.
        /// </summary>
        public abstract void StopAudio();

        /// <summary>
        /// Ends the call at once; by default the same as StopAudio.
        /// </summary>
        public virtual void TerminateAudio()
        {
            StopAudio();
        }

        /// <summary>
        /// Keys the given radio remotely.
        /// </summary>
        public virtual void RrCtrl(int radioId)
        {
            throw new NotSupportedException();
        }

        public abstract void Dispose();

        protected void OnAudioFrameReceived(object sender, AudioFrameReceivedEventArgs e)
        {
            AudioFrameReceived?.Invoke(sender, e);
        }
    }
}
