/*
 * Streams AMBE audio calls to and from a radio gateway over a LAN client. Outgoing audio is cut
 * into fixed-size frames and sent in real time, while gateway notifications arriving through the
 * connector's AudioReceived event are decoded into call-state records and audio-frame events. The
 * outgoing call record (m_outCall) is shared between the sending loop and the receive handler.
 * Stop or terminate commands, and gateway messages that mark the transmission as ended or failed,
 * clear that record or set it to Available, which ends the sending loop. Call types are mapped in
 * both directions between the wire enum and the call-control enum.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.Audio.Formats;
using GALVETIX.Swift.Backbone.Mototrbo;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;
namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1
{
    public class AmbeStreamIpGateAudio : SwiftAudioBase
    {
        private SwiftIpGateLanClient m_client;
        /// <summary>
        /// Taken once from the connector's local XNL address and narrowed to a byte; it is stamped
        /// on every outgoing frame as the sender.
        /// </summary>
        private readonly byte m_xnlAddress;
        /// <summary>
        /// Most recent receive-side call record, replaced on every incoming audio, ring, hang-time
        /// or end notification.
        /// </summary>
        private SwiftAudioCallInfo m_incCall;
        /// <summary>
        /// Current transmit-side call record; PlayAudio keeps sending only while it is non-null and
        /// not Available, so clearing it from another method stops playback.
        /// </summary>
        private SwiftAudioCallInfo m_outCall;

        internal AmbeStreamIpGateAudio(SwiftIpGateLanClient client) : base(AudioCodecIds.AmbeStream)
        {
            m_client = client;
            // The connector is fetched through the client, so the client must already hold a
            // SwiftIpGateXcmpConnector here or the cast in the property throws.
            m_xnlAddress = (byte) IpGateXcmpConnector.XnlConnector.LocalAddress;
            IpGateXcmpConnector.AudioReceived += audio_frame_received;
        }

        private SwiftIpGateXcmpConnector IpGateXcmpConnector
        {
            // Casts on every access; once Dispose has cleared m_client this throws
            // NullReferenceException.
            get { return (SwiftIpGateXcmpConnector) m_client.Connector; }
        }

        public override CallControlMessages CallControlMode
        {
            // Call-control mode is fixed for this codec: reads give the enum default and writes
            // are ignored.
            get { return default(CallControlMessages); }
            set { }
        }

        public override void Dispose()
        {
            // StopAudio runs first because it still sends through m_client, which is cleared two
            // lines later.
            StopAudio();
            IpGateXcmpConnector.AudioReceived -= audio_frame_received;
            m_client = null;
        }

        public override void PlayAudio(SwiftAudioCallInfo call, AudioFile audioFile, SwiftProgress progress)
        {
            // Frame length and its playback duration come from the stream codec, so Thread.Sleep
            // below paces sending at real-time speed.
            int frameSize = NsAudio.GetFrameSize(StreamCodec, 160);
            TimeSpan frameTime = NsAudio.GetFrameTime(StreamCodec, frameSize);
            int offset = 0;
            try
            {
                m_outCall = call;
                // Exits at end of payload, or when m_outCall is cleared by StopAudio,
                // TerminateAudio or an incoming broadcast, or set to Available by a
                // transmit-ended, transmit-failed or terminated notification; a call passed in
                // already Available sends nothing.
                while (offset < audioFile.Payload.Length && m_outCall != null && m_outCall.State != CallControlStates.Available)
                {
                    int nLength = frameSize;
                    // The last chunk may be short: with a 27-byte frame and a 60-byte payload,
                    // chunks are 27, 27 and 6 bytes, and the 6-byte chunk fills a zero-initialised
                    // 27-byte buffer, leaving 21 zero bytes.
                    if (offset + frameSize > audioFile.Payload.Length)
                    {
                        nLength = audioFile.Payload.Length - offset;
                    }
                    byte[] frame = new byte[frameSize];
                    Array.Copy(audioFile.Payload, offset, frame, 0, nLength);

                    frame = SwiftAmbeAudioFile.Render(frame);
                    // Call type and destination come from the call argument, not from m_outCall,
                    // which the receive handler may replace during the loop.
                    SwiftAudioStreamOutAudioFrame f = new SwiftAudioStreamOutAudioFrame(convert_call_type(call.CallType),
                        call.Destination, m_xnlAddress, 0, frame);
                    m_client.SendAmbeStream(f.RenderPayload());
                    offset += nLength;
                    Thread.Sleep(frameTime);
                    // Progress reports total payload length and bytes consumed so far, so the
                    // final report equals the payload length when playback runs to the end.
                    progress?.Report(new SwiftProgressEventArgs(audioFile.Payload.Length, offset));
                }
            }
            finally
            {
                // The finally block sends the cease command even if sending or rendering threw,
                // provided the call is still active.
                StopAudio();
            }
        }

        public override void StopAudio()
        {
            // Only acts while a transmit call is active; a second call, or a call after the
            // gateway reported the transmission ended, does nothing.
            if (m_outCall != null && m_outCall.State != CallControlStates.Available)
            {
                SwiftAudioStreamOutCommandFrame f = new SwiftAudioStreamOutCommandFrame(OutgoingCommands.CallTransmitCease,
                    convert_call_type(m_outCall.CallType), m_outCall.Destination,
                    m_xnlAddress, 0);
                // Cleared before sending so that a concurrent PlayAudio loop sees null and stops
                // on its next check.
                m_outCall = null;

                // The same rendered cease payload is sent three times.
                for (int i = 0; i < 3; ++i)
                    m_client.SendAmbeStream(f.RenderPayload());
            }
        }

        public override void TerminateAudio()
        {
            // Same guard as StopAudio, but sends a single CallFunctionTerminate command instead of
            // the repeated transmit cease.
            if (m_outCall != null && m_outCall.State != CallControlStates.Available)
            {
                SwiftAudioStreamOutCommandFrame f =
                    new SwiftAudioStreamOutCommandFrame(OutgoingCommands.CallFunctionTerminate,
                        convert_call_type(m_outCall.CallType),
                        m_outCall.Destination, m_xnlAddress, 0);
                m_outCall = null;
                m_client.SendAmbeStream(f.RenderPayload());
            }
        }

        public override void RrCtrl(int radioId)
        {
            // Requests that audio-only remote control be disabled for the given radio ID; no reply
            // is awaited here.
            m_client.Send(new RemoteControlRequestMessage()
            {
                ControlFeature = RemoteControlFeatures.AudioOnly,
                ControlOperation = RemoteControlOperations.Disable,
                DeviceId = radioId
            });
        }

        public void EnableStreamNscpCommand(bool enabled)
        {
            DeviceWideParameterRequestMessage m = new DeviceWideParameterRequestMessage();
            m.Function = WideParameterFunctions.Write;
            m.Field = WideParameterFields.AmbeStreaming;
            // The AMBE streaming device parameter is written as 1 to enable and 0 to disable.
            m.Value = enabled ? (ushort)1 : (ushort)0;
            IpGateXcmpConnector.Request(m);
        }

        /// <summary>
        /// Runs on the connector's event thread; every exception, including a failed cast when
        /// another message type arrives, is traced and swallowed so nothing reaches the connector.
        /// </summary>
        private void audio_frame_received(object sender, GALVETIX.Swift.Messages.XnlXcmp.XnlMessage message)
        {
            try
            {
                XnlAudioIncStreamV1Message m = (XnlAudioIncStreamV1Message) message;
                SwiftAudioStreamIncFrame payload =
                    SwiftAudioStreamIncFrame.Create(m.Frame, 0);
                switch (payload.Command)
                {
                    case IncomingCommands.CallIncomingAudio:
                    {
                        SwiftAudioStreamIncAudioFrame f = (SwiftAudioStreamIncAudioFrame)payload;
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Radio, f.SourceRadio,
                            f.TargetRadio, CallControlStates.AudioAvailable);

                        audio_event(message.SourceAddress, m_incCall, f.Audio);
                        break;
                    }
                    case IncomingCommands.CallBroadcastAudio:
                    {
                            // A broadcast from another client drops our outgoing call record,
                            // which also stops any running PlayAudio loop.
                            m_outCall = null;
                        SwiftAudioStreamIncBroadcastFrame f = (SwiftAudioStreamIncBroadcastFrame)payload;
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Client, f.ClientAddress, f.TargetRadio,
                            CallControlStates.AudioAvailable);

                        audio_event(message.SourceAddress, m_incCall, f.Audio);
                        break;
                    }
                    case IncomingCommands.CallEnded:
                    {
                        SwiftAudioStreamIncCallEndedFrame f = (SwiftAudioStreamIncCallEndedFrame)payload;
                        // Call-end notifications carry no source, so -1 is stored and
                        // AudioSources.None makes audio_event use IPAddress.None.
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.None, -1, f.TargetRadio,
                            CallControlStates.Available);

                        audio_event(message.SourceAddress, m_incCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.CallTransmitEnded:
                    {
                        SwiftAudioStreamIncTxEndedFrame f = (SwiftAudioStreamIncTxEndedFrame)payload;
                        // The gateway ending our transmission marks the outgoing record Available,
                        // which ends PlayAudio and makes a later StopAudio a no-op.
                        m_outCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Client, f.ClientAddress, f.TargetRadio,
                            CallControlStates.Available);

                        audio_event(message.SourceAddress, m_outCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.CallIncomingEnded:
                    {
                        SwiftAudioStreamIncRxEndedFrame f = (SwiftAudioStreamIncRxEndedFrame)payload;
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Radio, f.SourceRadio, f.TargetRadio,
                            CallControlStates.Available);

                        audio_event(message.SourceAddress, m_incCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.CallInHangTime:
                    {
                        SwiftAudioStreamIncHandTimeFrame f = (SwiftAudioStreamIncHandTimeFrame)payload;
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.None, -1, f.TargetRadio,
                            CallControlStates.HangTime);

                        audio_event(message.SourceAddress, m_incCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.IncomingCallRing:
                    {
                        SwiftAudioStreamIncRingFrame f = (SwiftAudioStreamIncRingFrame)payload;
                        m_incCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Radio, f.SourceRadio, f.TargetRadio,
                            CallControlStates.IncomingCall);

                        audio_event(message.SourceAddress, m_incCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.CallOutgoingAudioFail:
                    {
                        SwiftAudioStreamIncTxFailFrame f = (SwiftAudioStreamIncTxFailFrame)payload;
                        m_outCall = new SwiftAudioCallInfo(convert_call_type(f.CallType), AudioSources.Client, f.ClientAddress, f.TargetRadio,
                            CallControlStates.Available);

                        audio_event(message.SourceAddress, m_outCall, new byte[0]);
                        break;
                    }
                    case IncomingCommands.CallFunctionTerminated:
                    {
                        // Terminate confirmation and outgoing ring only update m_outCall; unlike
                        // the other cases no frame event is raised.
                        m_outCall = new SwiftAudioCallInfo(convert_call_type(payload.CallType), AudioSources.Client, -1, payload.TargetRadio,
                            CallControlStates.Available);
                        break;
                    }
                    case IncomingCommands.OutgoingCallRing:
                    {
                        m_outCall = new SwiftAudioCallInfo(convert_call_type(payload.CallType), AudioSources.Radio, -1, payload.TargetRadio,
                            CallControlStates.OutgoingCall);
                        break;
                    }
                    // A failed terminate is ignored, leaving m_outCall as it was.
                    case IncomingCommands.CallFunctionTerminateFail:
                        break;
                    default:
                        Trace.TraceWarning("Unknown message {0}", m.Dump());
                        break;
                }
            }
            catch (Exception exc)
            {
                Trace.TraceError(exc.ToString());
            }

        }

        /// <summary>
        /// Builds the event's endpoint from the call's source kind: radios become an IP derived
        /// from their ID with port 0, clients use the broadcast address with the client XNL address
        /// in the port field, and None uses IPAddress.None.
        /// </summary>
        private void audio_event(ushort xnl, SwiftAudioCallInfo call, byte[] data)
        {
            SwiftXnlEndPoint endPoint;
            switch (call.AudioSource)
            {
                case AudioSources.None:
                    endPoint = new SwiftXnlEndPoint(xnl, IPAddress.None, 0);
                    break;
                case AudioSources.Radio:
                    // call.Source holds the radio ID here; it is cast to uint and converted with
                    // the fixed 12 argument.
                    endPoint = new SwiftXnlEndPoint(xnl, MotoRalnenexHelper.RadioIdToIpAddr(12, (uint) call.Source), 0);
                    break;
                case AudioSources.Client:
                    endPoint = new SwiftXnlEndPoint(xnl, IPAddress.Broadcast, (ushort) call.Source);
                    break;
                default:
                    // Any other source throws; the exception is caught and traced by
                    // audio_frame_received.
                    throw new ArgumentOutOfRangeException("call", call, null);
            }

            // Status notifications pass an empty array, so listeners receive whatever Parse
            // returns for no data.
            byte[] audio = SwiftAmbeAudioFile.Parse(data);

            AudioFrameReceivedEventArgs evArg = new AudioFrameReceivedEventArgs(endPoint, call, StreamCodec, audio);
            OnAudioFrameReceived(this, evArg);
        }

        /// <summary>
        /// Maps wire call types onto call-control types. OVCM variants fold into their plain type
        /// and RemoteMonitor reports as EnhancedPrivateCall, so PrivateOvcmCall converted here and
        /// back yields EnhancedPrivateCall.
        /// </summary>
        private CallControlTypes convert_call_type(CallTypes callType)
        {
            switch (callType)
            {
                case CallTypes.CallAlert:
                    return CallControlTypes.CallAlert;
                case CallTypes.EnhancedPrivateCall:
                case CallTypes.PrivateOvcmCall:
                    return CallControlTypes.EnhancedPrivateCall;
                case CallTypes.GroupCall:
                case CallTypes.GroupOvcmCall:
                    return CallControlTypes.GroupCall;
                case CallTypes.BroadcastCall:
                case CallTypes.BroadcastOvcmCall:
                    return CallControlTypes.BroadcastCall;
                case CallTypes.IndividualStatusCall:
                    return CallControlTypes.IndividualStatusCall;
                case CallTypes.GroupStatusCall:
                    return CallControlTypes.GroupStatusCall;
                case CallTypes.RemoteMonitor:
                    return CallControlTypes.EnhancedPrivateCall;
                default:
                    // Unlisted types throw; inside the receive handler this drops that
                    // notification after tracing it.
                    throw new ArgumentOutOfRangeException("callType", callType, null);
            }
        }
        /// <summary>
        /// Reverse mapping used when building outgoing frames; it yields only plain call types,
        /// never OVCM or RemoteMonitor, and throws for control types without a case.
        /// </summary>
        private CallTypes convert_call_type(CallControlTypes callControl)
        {
            switch (callControl)
            {
                case CallControlTypes.EnhancedPrivateCall:
                    return CallTypes.EnhancedPrivateCall;
                case CallControlTypes.GroupCall:
                    return CallTypes.GroupCall;
                case CallControlTypes.BroadcastCall:
                    return CallTypes.BroadcastCall;
                case CallControlTypes.IndividualStatusCall:
                    return CallTypes.IndividualStatusCall;
                case CallControlTypes.GroupStatusCall:
                    return CallTypes.GroupStatusCall;
                case CallControlTypes.CallAlert:
                    return CallTypes.CallAlert;
                default:
                    throw new ArgumentOutOfRangeException("callControl", callControl, null);
            }
        }
    }
}
