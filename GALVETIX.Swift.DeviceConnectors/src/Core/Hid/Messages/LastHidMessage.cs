namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class LastHidMessage : HidMessage
    {
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public LastHidMessage(byte[] dataBytes) : base(FragmentType.Last, dataBytes)
        {
            // On receive, byte 2 is the fragment index, and the byte offset is index * 62. For
            // example, index 3 gives offset 186.
            Offset = dataBytes[2] * PduSize;
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public LastHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Last, msgDataType)
        {
            Offset = offset;
            // The Last fragment must hold everything that remains, so more than 62 bytes remaining
            // throws.
            var payloadSize = dataBytes.Length - offset;
            if (payloadSize > PduSize)
            {
                throw new ArgumentOutOfRangeException("offset",
                    string.Format("Data offset {0} for data length {1}B exceed PDU size in FragmentType.Last", offset,
                        dataBytes.Length));
            }
            Payload = new byte[payloadSize];
            Array.Copy(dataBytes, offset, Payload, 0, payloadSize);
            offset += payloadSize;
        }

        /// <summary>
        ///   Fragment data offset
        /// </summary>
        public int Offset { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            var renderData = new byte[PduSize + HeaderLen]; // hid need 1 byte in the begin
            renderData[0] = 0;
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType);
            // The offset is sent as a fragment index, which only works because offsets are
            // multiples of 62.
            renderData[2] = (byte) (Offset/PduSize);
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill array.
        /// </summary>
        /// <param name="dataBytes"> </param>
        public void FillData(byte[] dataBytes)
        {
            // Only the bytes that remain in the message are copied. The Last fragment's payload
            // padding is ignored.
            Array.Copy(Payload, 0, dataBytes, Offset, dataBytes.Length - Offset);
        }
    }
}
