/*
 * Streams AMBE audio to and from a radio through an IP gate client. PlayAudio cuts a file's
 * payload into fixed-size frames, sends one per frame time, and ends with StopAudio, which sends
 * terminator frames. Incoming frames arrive through the connector's AudioReceived event and update
 * the same AudioCallState. That shared state links the two directions: a terminator or an
 * undefined call type received during playback moves the state out of InProgress and ends the send
 * loop. The constructor subscribes to the event and Dispose unsubscribes it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.DeviceConnectors.Annotations;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice
{
	public class AmbeAudioIpGateDevice: SwiftAudioBase
	{
		#region Implementation of IDispose
		public override void Dispose()
		{
			// Unsubscribing happens while m_client is still set, because the IpGateXcmpConnector
			// property reads m_client.Connector.
			IpGateXcmpConnector.AudioReceived -= audio_frame_received;
			m_client = null;
		}
		#endregion
		public override CallControlMessages CallControlMode
		{
			get { return default(CallControlMessages); }
			set { }
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="call"></param>
		/// <param name="audioFile"></param>
		/// <param name="progress"></param>
		public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
		{
			// frameSize is the byte count of one frame and frameTime its playing time, both taken
			// from the stream codec; frameTime is also the pause between sends.
			var frameSize = NsAudio.GetFrameSize(StreamCodec, 160);
			var frameTime = NsAudio.GetFrameTime(StreamCodec, frameSize);

			int loaded = 0;
			try
			{
				start_audio(call);
				AudioCallState.State = SwiftAudioCallState.CallStates.InProgress;

				// The loop also ends early when audio_frame_received calls Stop or Abort on the
				// shared call state.
				while (loaded < audioFile.Payload.Length && AudioCallState.State == SwiftAudioCallState.CallStates.InProgress)
				{
					int payload = frameSize;
					if(loaded + frameSize > audioFile.Payload.Length)
					{
						payload = audioFile.Payload.Length - loaded;
					}

					// The payload buffer is always frameSize long, so a short last chunk is padded
					// with zeros: with a 100-byte file and a frame size of 27, frames carry 27,
					// 27, 27 and 19 bytes, the last followed by 8 zero bytes.
					var frame = new Frame.SwiftAmbeAudioFrame(call.CallType, call.Source, call.Destination)
					{
						Payload = new byte[frameSize]
					};
					Array.Copy(audioFile.Payload, loaded, frame.Payload, 0, payload);
					frame.Payload = SwiftAmbeAudioFile.Render(frame.Payload);

					m_client.SendAudioAmbe(frame.Render());

					loaded += payload;

					// Sleeping one frame time paces sending at playback speed.
					Thread.Sleep(frameTime);
					progress?.Report(new SwiftProgressEventArgs(audioFile.Payload.Length, loaded));
				}
			}
			finally
			{
				// Runs on every exit, including exceptions, so the end of the call is signalled
				// after a failed send too.
				StopAudio();
			}
			// In this class Abort is called when an incoming frame has an undefined call type; the
			// caller learns of it through this exception, after the terminators have gone out.
			if (AudioCallState.State == SwiftAudioCallState.CallStates.Aborted)
			{
				throw new Exceptions.SwiftDeviceOperationRejectedException("Call aborted by device", this);
			}
		}

		public override void StopAudio()
		{
			// ReSharper disable once InvertIf
			if (AudioCallState.Stop())
			{				
				// A terminator frame has an undefined call type and zero source and destination,
				// and it is sent three times.
				var terminatorFrame = new Frame.SwiftAmbeAudioFrame(CallControlTypes.Undefined, 0 ,0);
				for(int i=0; i < 3; ++i)
					m_client.SendAudioAmbe(terminatorFrame.Render());
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="radioId"></param>
		public override void RrCtrl(int radioId)
		{
			// Asks the device with the given id to key its transmitter (PTT on) through a modem
			// key event.
			m_client.Send(new RemoteControlRequestMessage
			{
				ControlFeature = RemoteControlFeatures.SysModemKeyEvent,
				ControlOperation = RemoteControlOperations.PttOn,
				DeviceId = radioId
			});
		}

		// базовый конструктор уже инициализировал внутренние данные класса 
		internal AmbeAudioIpGateDevice([NotNull] SwiftIpGateLanClient client) 
			: base(AudioCodecIds.Ambe)
		{
			if (client == null) throw new ArgumentNullException(nameof(client));

			// m_client is set before subscribing, because the IpGateXcmpConnector property reads
			// it.
			m_client = client;

			IpGateXcmpConnector.AudioReceived += audio_frame_received;
		}
		/// <summary>
		/// Handles each incoming XNL audio message. A terminator stops the call, an undefined call
		/// type aborts it with a dump of the message, and any other frame becomes the current call
		/// and is raised as a parsed AMBE payload with a Radio source. Every exception, including a
		/// failed cast to XnlAmbeIncAudioMessage, is traced and not rethrown to the connector.
		/// </summary>
		private void audio_frame_received(object sender, XnlMessage message)
		{
			try
			{
				var frame = new Frame.SwiftAmbeAudioFrame(((XnlAmbeIncAudioMessage) message).Frame, 0);
				if (frame.IsTerminator)
					AudioCallState.Stop();
				else if (frame.CallType == CallControlTypes.Undefined) // check IllegalCall type
					AudioCallState.Abort(message.Dump());
				else
				{
					var payload = SwiftAmbeAudioFile.Parse(frame.Payload);
					var call = new SwiftAudioCallInfo(frame.CallType, AudioSources.Radio, frame.Source,
						frame.Destination, frame.CallState);
					AudioCallState.CurrentCall = call;
					// The endpoint carries the message's XNL source address, with IPAddress.Any
					// and port 0.
					OnAudioFrameReceived(this,
						new AudioFrameReceivedEventArgs(
							new SwiftXnlEndPoint(message.SourceAddress, IPAddress.Any, 0, XnlProtocolTypes.Xnl),
							call, StreamCodec, payload));
				}
			}
			catch (Exception e)
			{
				Trace.TraceError(e.ToString());
			}
		}

		private void start_audio(SwiftAudioCallInfo call)
		{
			if(call == null) throw new ArgumentNullException(nameof(call));
			// PlayAudio calls this before setting InProgress, so the state describes the outgoing
			// call.
			AudioCallState.CurrentCall = call;
		}

		private SwiftIpGateLanClient m_client;
		private ushort m_audioTransaction;

		/// <summary>
		/// The cast throws InvalidCastException when the client's connector is not a
		/// SwiftIpGateXcmpConnector.
		/// </summary>
		private SwiftIpGateXcmpConnector IpGateXcmpConnector => (SwiftIpGateXcmpConnector) m_client.Connector;
	}
}
