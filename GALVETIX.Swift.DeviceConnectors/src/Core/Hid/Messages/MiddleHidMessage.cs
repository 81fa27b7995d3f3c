namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Fragment of HID message
    /// </summary>
    internal class MiddleHidMessage : HidMessage
    {
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public MiddleHidMessage(byte[] dataBytes) : base(FragmentType.Middle, dataBytes)
        {
            // As in the Last fragment, byte 2 holds the fragment index, and offset = index * 62.
            Offset = dataBytes[2]*PduSize;
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> data offset </param>
        /// <param name="dataBytes"> </param>
        public MiddleHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Middle, msgDataType)
        {
            Offset = offset;
            // The payload is capped at one PDU, and offset advances by that many bytes.
            var dataSize = dataBytes.Length - offset;
            if (dataSize > PduSize)
                dataSize = PduSize;
            Payload = new byte[dataSize];
            Array.Copy(dataBytes, offset, Payload, 0, dataSize);
            offset += dataSize;
        }

        /// <summary>
        ///   Offset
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
            // A full 62 bytes are copied at Offset. The message buffer is sized from the First
            // fragment's length.
            Array.Copy(Payload, 0, dataBytes, Offset, PduSize);
        }
    }
}
