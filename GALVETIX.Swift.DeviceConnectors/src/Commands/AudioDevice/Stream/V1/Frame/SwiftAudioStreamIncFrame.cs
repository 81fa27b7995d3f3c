/*
 * Base of the received stream frames. Create reads the leading command byte and picks the matching
 * subclass, whose constructor calls this constructor to read the common call type and target
 * radio. Each subclass then skips those 4 bytes itself, because offset is passed by value and the
 * advances made here are not seen by it. Dump prints the common fields and then whatever the
 * subclass adds in DumpAppend.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Stream.V1.Frame
{
    public abstract class SwiftAudioStreamIncFrame
    {
        /// <summary>
        /// Command comes from the subclass constructor, not from the data, so it always matches the
        /// class chosen by Create.
        /// </summary>
        protected SwiftAudioStreamIncFrame(IncomingCommands command, byte[] data, int offset)
        {
            Command = command;
            // Offset points just past the command byte, as Create advanced it: the call type is
            // here and the next three bytes hold the target radio.
            CallType = (CallTypes)data[offset++];
            TargetRadio = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
        }

        public IncomingCommands Command { get; }

        public CallTypes CallType { get; }

        public int TargetRadio { get; }

        public string Dump()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"Command: {Command}");
            sb.AppendLine($"CallType: {CallType}");
            sb.AppendLine($"TargetRadio: {TargetRadio}");
            DumpAppend(sb);
            return sb.ToString();
        }

        protected virtual void DumpAppend(StringBuilder sb)
        {
        }

        public static SwiftAudioStreamIncFrame Create(byte[] data, int offset)
        {
            IncomingCommands incomingCommand = (IncomingCommands)data[offset++];
    
            switch (incomingCommand)
            {
                case IncomingCommands.CallBroadcastAudio:
                    return new SwiftAudioStreamIncBroadcastFrame(data, offset);
                case IncomingCommands.CallIncomingAudio:
                    return new SwiftAudioStreamIncAudioFrame(data, offset);
                case IncomingCommands.CallEnded:
                    return new SwiftAudioStreamIncCallEndedFrame(data, offset);
                case IncomingCommands.CallInHangTime:
                    return new SwiftAudioStreamIncHandTimeFrame(data, offset);
                case IncomingCommands.IncomingCallRing:
                    return new SwiftAudioStreamIncRingFrame(data, offset);
                case IncomingCommands.CallTransmitEnded:
                    return new SwiftAudioStreamIncTxEndedFrame(data, offset);
                case IncomingCommands.CallIncomingEnded:
                    return new SwiftAudioStreamIncRxEndedFrame(data, offset);
                case IncomingCommands.CallOutgoingAudioFail:
                    return new SwiftAudioStreamIncTxFailFrame(data, offset);
                default:
                    // Any other command byte throws instead of returning null, so a caller either
                    // gets a typed frame or an exception.
                    throw new ArgumentOutOfRangeException(nameof(incomingCommand), incomingCommand, null);
            }
        }
    }
}
