using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame;
using GALVETIX.Swift.DeviceConnectors.SwiftClients;
using GALVETIX.Swift.DeviceConnectors.SwiftClients.Hid;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
    /// <summary>
    /// AMBE voice calls of a media dock channel over HID: SwiftAmbeAudioFrame frames of 160 ms,
    /// sent with the channel number in front and received as HID application data.
    /// </summary>
    public class HidAmbeAudioDevice : SwiftAudioBase
    {
        private SwiftHidClient m_client;
        private readonly byte m_channel;

        internal HidAmbeAudioDevice([NotNull] SwiftHidClient client, int channel)
            : base(AudioCodecIds.Ambe)
        {
            m_client = client ?? throw new ArgumentNullException(nameof(client));
            m_channel = (byte)channel;
            m_client.DataReceived += data_received;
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
                    send(new SwiftAmbeAudioFrame(call.CallType, call.Source, call.Destination) { Payload = SwiftAmbeAudioFile.Render(payload) });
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
                send(new SwiftAmbeAudioFrame(CallControlTypes.Undefined, 0, 0));
            }
        }

        public override void Dispose()
        {
            if (m_client != null)
            {
                m_client.DataReceived -= data_received;
                m_client = null;
            }
        }

        private void send(SwiftAmbeAudioFrame frame)
        {
            var data = frame.Render();
            var packet = new byte[data.Length + 1];
            packet[0] = m_channel;
            Buffer.BlockCopy(data, 0, packet, 1, data.Length);
            m_client.Send(packet);
        }

        private void data_received(ClientBase sender, Message args)
        {
            try
            {
                var message = args as HidApplicationMessage;
                if (message == null || message.Payload.Length < 1 || message.Payload[0] != m_channel) return;
                var frame = new SwiftAmbeAudioFrame(message.Payload, 1);
                if (frame.IsTerminator)
                {
                    AudioCallState.Stop();
                    return;
                }

                var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source, frame.Destination, frame.CallState);
                OnAudioFrameReceived(this, new AudioFrameReceivedEventArgs(null, call, StreamCodec, SwiftAmbeAudioFile.Parse(frame.Payload)));
            }
            catch (Exception e)
            {
                Trace.TraceError(e.ToString());
            }
        }
    }
}
