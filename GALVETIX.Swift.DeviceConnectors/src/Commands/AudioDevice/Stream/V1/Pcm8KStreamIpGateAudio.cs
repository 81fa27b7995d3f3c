/*
 * Streams call audio between this application and an IP gateway device over its LAN client.
 * Playback cuts the audio into fixed-size frames, wraps each in an outgoing audio frame and paces
 * them. Frames raised by the connector's AudioReceived event are parsed by
 * SwiftAudioStreamIncFrame.Create, turned into call info and republished through
 * OnAudioFrameReceived. m_outCall and m_incCall hold the latest outgoing and incoming call state.
 * The receive handler can replace or clear m_outCall, which stops a running PlayAudio loop.
 * Dispose unhooks the event and drops the client, so the object cannot be used afterwards.
 */
using System;
using System.Diagnostics;
using System.Threading;
using GALVETIX.Swift.Audio;
using GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame;
using GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate;
using GALVETIX.Swift.DeviceConnectors.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceDiscovery;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.XnlAudio;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1
{
    public class Pcm8KStreamIpGateAudio : SwiftAudioBase
    {
        /// <summary>
        /// Cleared by Dispose; every send and the connector property go through it.
        /// </summary>
        private SwiftIpGateLanClient m_client;

        /// <summary>
        /// Local XNL address truncated to one byte, written as the client address of every outgoing
        /// frame.
        /// </summary>
        private readonly byte m_xnlAddress;
        private SwiftAudioCallInfo m_incCall;
        /// <summary>
        /// Set by PlayAudio and by outgoing-related received frames. Null or CALL_END means no
        /// transmission is running, which ends the playback loop and makes StopAudio and
        /// TerminateAudio do nothing.
        /// </summary>
        private SwiftAudioCallInfo m_outCall;

        internal Pcm8KStreamIpGateAudio(SwiftIpGateLanClient client)
            : base(AudioCodecIds.Default)
        {
            // Must be assigned before the next two lines, which reach the connector through
            // m_client.
            m_client = client;

            // The byte cast keeps only the low 8 bits of the local address; for example, 0x0105
            // becomes 0x05.
            m_xnlAddress = (byte)this.IpGateXcmpConnector.XnlConnector.LocalAddress;
            IpGateXcmpConnector.AudioReceived += audio_frame_received;
        }

        private SwiftIpGateXcmpConnector IpGateXcmpConnector
        {
            // Casts on each access, so a client whose connector is of another type throws here.
            get { return (SwiftIpGateXcmpConnector)m_client.Connector; }
        }

        public override CallControlMessages CallControlMode
        {
            get
            {
                return CallControlMessages.CpdtXnlXcmp;
            }

            set
            {
            }
        }

        public override void PlayAudio(SwiftAudioCallInfo call, Audio.Formats.AudioFile audioFile, SwiftProgress progress)
        {
            // The frame size in bytes and its play time both come from the stream codec, so the
            // pacing matches the amount of audio in each frame.
            int frameSize = NsAudio.GetFrameSize(StreamCodec, 60);
            var frameTime = NsAudio.GetFrameTime(this.StreamCodec, frameSize);

            int offset = 0;
            try
            {
                // Publishing the call in m_outCall lets StopAudio, TerminateAudio or the receive
                // handler end the loop by clearing it or marking it CALL_END.
                m_outCall = call;
                while (offset < audioFile.Payload.Length
                    && m_outCall != null
                    && (m_outCall.State != CallControlStates.CALL_END))
                {
                    // The last chunk may be short; it is copied into a full-size zeroed frame, so
                    // every frame sent has frameSize bytes. Example: 1000 bytes with 480-byte
                    // frames sends 480, 480, then 40 bytes plus 440 zeros.
                    int bytes = frameSize;
                    if (offset + frameSize > audioFile.Payload.Length)
                    {
                        bytes = audioFile.Payload.Length - offset;
                    }
                    var audioFrame = new byte[frameSize];

                        Array.Copy(audioFile.Payload, offset, audioFrame, 0, bytes);

                    // Built from the call parameter rather than m_outCall, with transaction 0.
                    SwiftAudioStreamOutAudioFrame audioCommand = new SwiftAudioStreamOutAudioFrame(convert_call_type(call.CallType),
                           call.Destination, m_xnlAddress, 0, audioFrame);
                    m_client.SendPcmStream(audioCommand.RenderPayload()); //send audio

                    // Advances only by real audio bytes, so after the padded last frame offset
                    // equals the payload length and the final progress report is length of length.
                    offset += bytes - 0;
                    // Sleeping one frame time per send paces the frames at about playback speed.
                    Thread.Sleep(frameTime); 
                    if (progress != null)
                        progress.Report(new SwiftProgressEventArgs(audioFile.Payload.Length, offset));

                }
            }
            finally
            {
                // Runs on normal completion, when a state change stops the loop and on exceptions.
                // It sends the cease command only while the call is still active, so a call the
                // device already marked CALL_END is not ceased again.
                StopAudio();
            }
        }

        public override void StopAudio()
        {
            // Only an active transmission is ceased; a repeated call finds m_outCall null and does
            // nothing.
            if (m_outCall != null && m_outCall.State != CallControlStates.CALL_END)
            {
                SwiftAudioStreamOutCommandFrame hangCommand = new SwiftAudioStreamOutCommandFrame(OutgoingCommands.CallTransmitCease,
                    convert_call_type(m_outCall.CallType), m_outCall.Destination, m_xnlAddress, 0);
                // Cleared before sending, which also ends a running PlayAudio loop at its next
                // check.
                m_outCall = null;
                // The same cease frame, with transaction 0, is sent three times in a row.
                for (var i = 0; i < 3; i++)
                {
                    this.m_client.SendPcmStream(hangCommand.RenderPayload());
                }
            }
        }

        /// <summary>
        /// Like StopAudio, but clears the call and sends a single terminate command instead of
        /// three cease commands.
        /// </summary>
        public override void TerminateAudio()
        {
            if (m_outCall != null && m_outCall.State != CallControlStates.CALL_END)
            {
                SwiftAudioStreamOutCommandFrame terminateCommand = new SwiftAudioStreamOutCommandFrame(OutgoingCommands.CallFunctionTerminate,
                    convert_call_type(m_outCall.CallType), m_outCall.Destination, m_xnlAddress, 0);
                m_outCall = null;
                m_client.SendPcmStream(terminateCommand.RenderPayload());
            }
        }

        /// <summary>
        /// Sends an audio remote-control request for the given radio through the client's ordinary
        /// send path, not the PCM stream.
        /// </summary>
        public override void RrCtrl(int radioId)
        {
            var req = new RemoteControlRequestMessage()
            {
                ControlFeature = RemoteControlFeatures.Audio,
                ControlOperation = RemoteControlOperations.RequestOperation1,
                DeviceId = radioId
            };
            m_client.Send(req);
        }


        /// <summary>
        /// Sets the device-wide OverTheAirLifeCheck parameter to 1 when enabled and 0 otherwise,
        /// through the connector's request path.
        /// </summary>
        public void EnableStreamNscpCommand(bool enabled)
        {
            var lanClient = (SwiftIpGateXcmpConnector)this.m_client.Connector;
            var cmd = new DeviceWideParameterRequestMessage();
            cmd.Function = WideParameterFunctions.Set;
            cmd.Field = WideParameterFields.OverTheAirLifeCheck;
            cmd.Value = (ushort)((enabled) ? 1 : 0);

            lanClient.Request(cmd);
        }

        public override void Dispose()
        {
            // StopAudio runs first because it still needs m_client to send the cease command.
            StopAudio();
            // Unhooking before dropping the client keeps the connector from calling this handler
            // on a disposed object.
            IpGateXcmpConnector.AudioReceived -= audio_frame_received;
            m_client = null;
        }

        /// <summary>
        /// Handles each audio message from the connector. It parses the frame, rebuilds the
        /// incoming or outgoing call state it describes and, for most commands, republishes it
        /// through audio_event with the audio or an empty array.
        /// </summary>
        private void audio_frame_received(object sender, XnlMessage message)
        {
            try
            {
                // A message of another type or an unknown command byte throws here; the catch
                // below traces it, so the exception does not leave the event handler.
                var audioFrameMessage = (XnlAudioIncStreamV1Message)message;
                var audioFrame = SwiftAudioStreamIncFrame.Create(audioFrameMessage.Frame, 0);
                switch (audioFrame.Command)
                {
                    case IncomingCommands.CallIncomingAudio:
                        {
                            var audio = (SwiftAudioStreamIncAudioFrame)audioFrame;
                            // A new call info is built for every audio frame, with the frame's
                            // source radio id as its source.
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(audio.CallType), AudioSources.Radio, audio.SourceRadio, audio.TargetRadio, CallControlStates.INCOMING);
                            audio_event(message.SourceAddress, m_incCall, audio.Audio);
                            break;
                        }
                    case IncomingCommands.CallBroadcastAudio:
                        {
                            // Broadcast audio clears the outgoing call, which stops a running
                            // PlayAudio loop and makes a later StopAudio send nothing.
                            m_outCall = null;
                            var audio = (SwiftAudioStreamIncBroadcastFrame)audioFrame;
                            // Here the source is the client address byte, so audio_event builds a
                            // client endpoint from it.
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(audio.CallType), AudioSources.Client, audio.ClientAddress, audio.TargetRadio, CallControlStates.INCOMING);
                            audio_event(message.SourceAddress, m_incCall, audio.Audio);
                            break;
                        }
                    case IncomingCommands.CallEnded:
                        {
                            var end = (SwiftAudioStreamIncCallEndedFrame)audioFrame;
                            // The frame's source radio is not used: source -1 with
                            // AudioSources.None makes audio_event use IPAddress.None.
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(end.CallType), AudioSources.None, -1, end.TargetRadio, CallControlStates.CALL_END);
                            audio_event(message.SourceAddress, m_incCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.CallTransmitEnded:
                        {
                            var end = (SwiftAudioStreamIncTxEndedFrame)audioFrame;
                            // Marking the outgoing call CALL_END ends the PlayAudio loop, whose
                            // finally block then sends no cease command.
                            m_outCall = new SwiftAudioCallInfo(convert_call_type(end.CallType), AudioSources.Client, end.ClientAddress, end.TargetRadio, CallControlStates.CALL_END);
                            audio_event(message.SourceAddress, m_outCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.CallIncomingEnded:
                        {
                            var end = (SwiftAudioStreamIncRxEndedFrame)audioFrame;
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(end.CallType), AudioSources.Radio, end.SourceRadio, end.TargetRadio, CallControlStates.CALL_END);
                            audio_event(message.SourceAddress, m_incCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.CallInHangTime:
                        {
                            var frm = (SwiftAudioStreamIncHandTimeFrame)audioFrame;
                            // Hang time is reported with no source; the frame's SourceRadio is not
                            // used.
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(frm.CallType), AudioSources.None, -1, frm.TargetRadio, CallControlStates.HANG_TIME);
                            audio_event(message.SourceAddress, m_incCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.IncomingCallRing:
                        {
                            var ring = (SwiftAudioStreamIncRingFrame)audioFrame;
                            m_incCall = new SwiftAudioCallInfo(convert_call_type(ring.CallType), AudioSources.Radio, ring.SourceRadio, ring.TargetRadio, CallControlStates.INCOMING_RING);
                            audio_event(message.SourceAddress, m_incCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.CallOutgoingAudioFail:
                        {
                            var outEnd = (SwiftAudioStreamIncTxFailFrame)audioFrame;
                            // A failed outgoing transmission ends the outgoing call the same way a
                            // transmit-ended frame does.
                            m_outCall = new SwiftAudioCallInfo(convert_call_type(outEnd.CallType), AudioSources.Client, outEnd.ClientAddress, outEnd.TargetRadio, CallControlStates.CALL_END);
                            audio_event(message.SourceAddress, m_outCall, new byte[0]);
                            break;
                        }
                    case IncomingCommands.CallFunctionTerminated:
                        {
                            m_outCall = new SwiftAudioCallInfo(convert_call_type(audioFrame.CallType), AudioSources.Client, -1, audioFrame.TargetRadio, CallControlStates.CALL_END);
                            break;
                        }
                    case IncomingCommands.OutgoingCallRing:
                        {
                            m_outCall = new SwiftAudioCallInfo(convert_call_type(audioFrame.CallType), AudioSources.Radio, -1, audioFrame.TargetRadio, CallControlStates.OUTGOING_RING);
                            break;
                        }
                    case IncomingCommands.CallFunctionTerminateFail:
                        break;
                    default:
                        Trace.TraceWarning("Unknown message {0}", message.Dump());
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
            }
        }

        /// <summary>
        /// Turns the call's audio source into an endpoint and raises OnAudioFrameReceived with the
        /// stream codec and the given bytes.
        /// </summary>
        private void audio_event(ushort xnl, SwiftAudioCallInfo call, byte[] data)
        {
            SwiftXnlEndPoint endPoint;
            switch (call.AudioSource)
            {
                case AudioSources.None:
                    {
                        endPoint = new SwiftXnlEndPoint(xnl, System.Net.IPAddress.None, 0, XnlProtocolTypes.XNL);
                        break;
                    }
                case AudioSources.Radio:
                    {
                        // The radio id is converted to an IP address; the port stays 0.
                        endPoint = new SwiftXnlEndPoint(xnl, Backbone.Mototrbo.MotoRalnenexHelper.RadioIdToIpAddr(12, (uint)call.Source), 0, XnlProtocolTypes.XNL);
                        break;
                    }
                case AudioSources.Client:
                    {
                        // For client sources the broadcast address is used, and the client address
                        // byte travels in the port field; for example, client 7 gives port 7.
                        endPoint = new SwiftXnlEndPoint(xnl, System.Net.IPAddress.Broadcast, (ushort)call.Source, XnlProtocolTypes.XNL);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException("call", call, null);
            }
            var e = new AudioFrameReceivedEventArgs(endPoint, call, this.StreamCodec, data);
            this.OnAudioFrameReceived(this, e);
        }

        /// <summary>
        /// Maps several wire call types onto one control type. EnhancedPrivateCall, PrivateOvcmCall
        /// and RemoteMonitor all become PRIVATE, and the Ovcm group and broadcast types fold into
        /// GROUP and BROADCAST.
        /// </summary>
        internal static CallControlTypes convert_call_type(CallTypes callType)
        {
            switch (callType)
            {
                case CallTypes.CallAlert:
                    return CallControlTypes.ALERT;
                case CallTypes.EnhancedPrivateCall:
                    return CallControlTypes.PRIVATE;
                case CallTypes.GroupCall:
                    return CallControlTypes.GROUP;
                case CallTypes.BroadcastCall:
                    return CallControlTypes.BROADCAST;
                case CallTypes.IndividualStatusCall:
                    return CallControlTypes.PRIVATE_DATA_SUPL;
                case CallTypes.GroupStatusCall:
                    return CallControlTypes.GROUP_DATA_SUPL;
                case CallTypes.PrivateOvcmCall:
                    return CallControlTypes.PRIVATE;
                case CallTypes.GroupOvcmCall:
                    return CallControlTypes.GROUP;
                case CallTypes.BroadcastOvcmCall:
                    return CallControlTypes.BROADCAST;
                case CallTypes.RemoteMonitor:
                    return CallControlTypes.PRIVATE;
                default:
                    throw new ArgumentOutOfRangeException("callType", callType, null);
            }
        }

        /// <summary>
        /// Reverse mapping used when building outgoing frames. It is not a full inverse:
        /// PrivateOvcmCall maps to PRIVATE and comes back as EnhancedPrivateCall, and control types
        /// without a case throw.
        /// </summary>
        internal static CallTypes convert_call_type(CallControlTypes callControl)
        {
            switch (callControl)
            {
                case CallControlTypes.PRIVATE:
                    return CallTypes.EnhancedPrivateCall;
                case CallControlTypes.GROUP:
                    return CallTypes.GroupCall;
                case CallControlTypes.PRIVATE_DATA_SUPL:
                    return CallTypes.IndividualStatusCall;
                case CallControlTypes.GROUP_DATA_SUPL:
                    return CallTypes.GroupStatusCall;
                case CallControlTypes.BROADCAST:
                    return CallTypes.BroadcastCall;
                case CallControlTypes.ALERT:
                    return CallTypes.CallAlert;
                default:
                    throw new ArgumentOutOfRangeException("callControl", callControl, null);
            }
        }
    }
}
