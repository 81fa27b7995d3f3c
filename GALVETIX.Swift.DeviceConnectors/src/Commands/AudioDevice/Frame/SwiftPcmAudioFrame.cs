/*
 * Builds and parses a PCM audio frame. Its control byte holds the call state in the high nibble
 * and the call type in the low nibble. Next come a 24-bit big-endian destination id and a 24-bit
 * big-endian source id, then an optional 960-byte payload. The parsing constructor and Render use
 * this same layout. Dump and ToString give text forms of the fields.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame
{
    #region Swift Pcm frame

    public class SwiftPcmAudioFrame
    {
        #region Frame payload length

        public const short PcmPayloadLength = 960;

        #endregion

        #region Constructors

        public SwiftPcmAudioFrame(EnhCallStates callState, CallControlTypes callType, int source, int destination)
        {
            CallState = callState;
            CallType = callType;
            Source = source;
            Destination = destination;
        }

        public SwiftPcmAudioFrame(byte[] data, int offset)
        {
            // Unlike the AMBE frame, the state is kept unshifted, so it matches the EnhCallStates
            // values. For example, byte 0x36 gives CallState 0x30 (CallEnded) and CallType 6. High
            // nibbles without a member, such as 0x60, still cast without error.
            CallState = (EnhCallStates) (data[offset] & 0xf0);
            CallType = (CallControlTypes) (data[offset++] & 0xf);
            Destination = (int) SwiftFormatter.ReadBeUInt24(data, ref offset);
            Source = (int) SwiftFormatter.ReadBeUInt24(data, ref offset);

            // With no bytes after the header, Payload stays empty, and Render then gives a
            // header-only frame.
            if (offset < data.Length)
            {
                // All remaining bytes form the payload, so anything other than exactly 960
                // trailing bytes throws.
                Payload = new byte[data.Length - offset];
                if (Payload.Length != PcmPayloadLength)
                {
                    throw new InvalidOperationException($"Ambe payload must be {PcmPayloadLength} bytes");
                }
                Buffer.BlockCopy(data, offset, Payload, 0, Payload.Length);
            }
        }

        #endregion

        #region Enhanced Call Control states

        /// <summary>
        /// Byte values that fill the high nibble of the control byte; Render ORs them with the call
        /// type in the low nibble.
        /// </summary>
        public enum EnhCallStates :
            byte
        {
            CallDecoded         = 0x10, // Receive Only
            CallInProgress      = 0x20, // Transmit Initiated
            CallEnded           = 0x30, // Transmit Ended
            CallInitiated       = 0x40, // Receive Initiated
            RemoteCallInitiated = 0x50, // Remote Receive Initiated
            CallInHangTime      = 0x70, // Call in Hang Time
            CallRing            = 0xE0 // Send Ring Back or Busy Tone
        }

        #endregion

        #region Properties

        public EnhCallStates CallState { get; }

        public CallControlTypes CallType { get; }

        public int Source { get; }

        public int Destination { get; }

        /// <summary>
        /// Defaults to an empty array rather than null, so Render and Dump can read Length on a
        /// frame built with the field constructor.
        /// </summary>
        public byte[] Payload { get; set; } = new byte[0];

        #endregion

        #region Public methods

        public byte[] Render()
        {
            // Only an empty payload (a header-only frame) or exactly 960 bytes passes; a full
            // frame is 7 + 960 = 967 bytes.
            if (Payload.Length != 0 && Payload.Length != PcmPayloadLength)
            {
                throw new InvalidOperationException($"PCM payload must be {PcmPayloadLength} bytes");
            }

            using (var ms = new MemoryStream())
            {
                // ORs the state nibble with the type; a CallType value above 0x0F would spill into
                // the state bits.
                ms.WriteByte((byte) ((byte) CallState | (ushort) CallType));
                SwiftFormatter.WriteBeUInt24(ms, (uint) Destination);
                SwiftFormatter.WriteBeUInt24(ms, (uint) Source);
                ms.Write(Payload, 0, Payload.Length);

                return ms.ToArray();
            }
        }

        public string Dump()
        {
            var builder = new StringBuilder();
            builder.AppendLine("CallState: " + CallState);
            builder.AppendLine("CallType: " + CallType);
            builder.AppendLine("Source: " + Source);
            builder.AppendLine("Destination: " + Destination);
            builder.AppendLine("Payload: " + Payload.Length);
            return builder.ToString();
        }

        #endregion

        #region Overrides

        /// <summary>
        /// For Source 100 and Destination 200 in the CallEnded state, this gives
        /// "100-&gt;{type}-&gt;200, CallEnded".
        /// </summary>
        public override string ToString()
        {
            return $"{Source}->{CallType}->{Destination}, {CallState}";
        }

        #endregion
    }

    #endregion
}
