/*
 * Builds and parses an audio frame that carries an AMBE payload. The frame starts with a
 * seven-byte header: one control byte, then a 24-bit big-endian destination id and a 24-bit
 * big-endian source id. A 49-byte payload may follow, and a frame without one counts as a
 * terminator. The parsing constructor reads a received buffer. The field constructor, together
 * with the Payload setter, prepares a frame for Render. Dump lists the fields as text.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Commands.AudioDevice.Frame
{
    #region Swift Ambe frame

    public class SwiftAmbeAudioFrame
    {
        #region Constants

        public const byte AmbePayloadLength = 49;

        #endregion

        #region Construstors

        public SwiftAmbeAudioFrame(CallControlTypes callType, int source, int destination)
        {
            CallType = callType;
            Source = source;
            Destination = destination;
        }

        public SwiftAmbeAudioFrame(byte[] data, int offset)
        {
            // The top bit stays in place rather than being shifted, so SessionId is 0 or 128, and
            // CallState takes the whole high nibble, including that bit. For example, byte 0xA3
            // gives SessionId 128, CallState 10 and CallType 3.
            SessionId = (byte) (data[offset] & 0x80);
            CallState = (CallControlStates) ((data[offset] & 0xf0) >> 4);
            CallType = (CallControlTypes) (data[offset++] & 0x0f);
            Destination = (int) SwiftFormatter.ReadBeUInt24(data, ref offset);
            Source = (int) SwiftFormatter.ReadBeUInt24(data, ref offset);

            // Every byte after the header becomes payload, so the buffer must end exactly at the
            // frame's end. A buffer of exactly seven bytes from offset leaves Payload null, which
            // makes the frame a terminator.
            if (offset < data.Length)
            {
                Payload = new byte[data.Length - offset];
                if (Payload.Length != AmbePayloadLength)
                {
                    throw new InvalidOperationException($"Ambe payload must be {AmbePayloadLength} bytes");
                }

                Buffer.BlockCopy(data, offset, Payload, 0, Payload.Length);
            }
        }

        #endregion

        #region Properties

        public byte SessionId { get; }

        public CallControlTypes CallType { get; }

        public CallControlStates CallState { get; }

        public int Source { get; }

        public int Destination { get; }

        public bool IsTerminator => (Payload == null || Payload.Length == 0);

        public byte[] Payload { get; set; }

        #endregion

        #region Public methods

        public byte[] Render()
        {
            if (!IsTerminator && Payload.Length != AmbePayloadLength)
            {
                throw new InvalidOperationException($"Ambe payload must be {AmbePayloadLength} bytes");
            }

            using (var ms = new MemoryStream())
            {
                // Only CallType goes into the first byte; SessionId and CallState are not written.
                ms.WriteByte((byte) CallType);
                SwiftFormatter.WriteBeUInt24(ms, (uint) Destination);
                SwiftFormatter.WriteBeUInt24(ms, (uint) Source);

                // A terminator yields just the 7-byte header; otherwise the frame is 7 + 49 = 56
                // bytes.
                if (!IsTerminator)
                {
                    ms.Write(Payload, 0, Payload.Length);
                }
                return ms.ToArray();
            }
        }

        public string Dump()
        {
            var builder = new StringBuilder();
            builder.AppendLine($"SessionId: {SessionId}");
            builder.AppendLine($"CallType: {CallType}");
            builder.AppendLine($"CallState: {CallState}");
            builder.AppendLine($"Source: {Source}");
            builder.AppendLine($"Destination: {Destination}");

            if (IsTerminator)
            {
                builder.AppendLine($"IsTerminator: {IsTerminator}");
            }
            else
            {
                builder.AppendLine($"Payload: {Payload.Length}");
            }

            return builder.ToString();
        }

        #endregion
    }

    #endregion
}
