namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class FirstHidMessage : HidMessage
    {
        /// <summary>
        ///   Maximum fragment count at payload size 64
        /// </summary>
        private const int c_maxFragmentCnt = 24;

        /// <summary>
        ///   Maximum data size
        /// </summary>
        internal const int MaxDataSize = c_maxFragmentCnt * PduSize;

        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public FirstHidMessage(byte[] dataBytes) : base(FragmentType.First, dataBytes)
        {
            // The 12-bit total length takes its high nibble from the type byte and its low byte
            // from byte 2. Masking with ~0xF0 strips the fragment-type bits (0xC0) and data-type
            // bits (0x30).
            FullDataLength = ((dataBytes[1] & ~0xF0) << 8) | dataBytes[2];
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message data type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public FirstHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.First, msgDataType)
        {
            // FullDataLength is the size of the whole message, not of this fragment. The receiver
            // sizes its reassembly buffer from it.
            FullDataLength = dataBytes.Length;
            if (FullDataLength > MaxDataSize)
                throw new ArgumentOutOfRangeException("dataBytes",
                    string.Format("Array length exceed maximum x{0}B frames count.", PduSize));
            // The First fragment takes at most 62 bytes, starting at offset, and advances offset
            // past them.
            var payloadSize = dataBytes.Length - offset;
            if (payloadSize > PduSize)
                payloadSize = PduSize;
            Payload = new byte[payloadSize];
            Array.Copy(dataBytes, offset, Payload, 0, payloadSize);
            offset += payloadSize;
        }

        /// <summary>
        ///   Full data length
        /// </summary>
        public int FullDataLength { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            // Every frame is 65 bytes: a leading 0 byte, the type byte, a length or index byte,
            // and a 62-byte payload. Bytes after a short payload stay 0.
            var renderData = new byte[PduSize + HeaderLen]; // HID needs 1 byte in the begin.
            renderData[0] = 0;
            // Type byte layout: fragment type in bits 7-6, data type in bits 5-4, and the high
            // nibble of the total length in bits 3-0. For 1488 (0x5D0), 0x05 is ORed in and byte 2
            // is 0xD0.
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType | (byte) ((FullDataLength >> 8) & 0xFF));
            renderData[2] = (byte) FullDataLength;
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill data buffer.
        /// </summary>
        /// <returns> </returns>
        public byte[] FillData()
        {
            // This allocates the full-message buffer and fills only its first 62 bytes. Middle and
            // Last fragments fill in the rest.
            var buffer = new byte[FullDataLength];
            Array.Copy(Payload, buffer, Payload.Length);
            return buffer;
        }
    }
}
