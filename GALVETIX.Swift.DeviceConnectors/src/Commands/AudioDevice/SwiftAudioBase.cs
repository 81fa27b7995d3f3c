using System;
using System.Threading;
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

        /// <summary>
        /// Plays the audio as the call: frames of frameSize bytes (the last one zero-padded), each
        /// handed to sendFrame one frame time after the other while the call is in progress; the
        /// call is stopped after, and one the device aborted throws.
        /// </summary>
        protected void PlayFrames(SwiftAudioCallInfo call, AudioFile audioFile, int frameSize, SwiftProgress progress, Action<byte[]> sendFrame)
        {
            if (call == null) throw new ArgumentNullException(nameof(call));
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
                    sendFrame(payload);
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
    }
}
