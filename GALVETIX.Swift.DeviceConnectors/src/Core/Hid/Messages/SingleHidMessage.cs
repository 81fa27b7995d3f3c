namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   Single fragment of HID message
    /// </summary>
    internal class SingleHidMessage : HidMessage
    {
       
        /// <summary>
        ///   HID message constructor
        /// </summary>
        /// <param name="dataBytes"> data buffer </param>
        public SingleHidMessage(byte[] dataBytes) : base(FragmentType.Single, dataBytes)
        {
            // Byte 2 holds the real payload length (0-62). The rest of the 62-byte payload is
            // padding.
            PayloadLen = dataBytes[2];
        }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgDataType"> message type </param>
        /// <param name="offset"> </param>
        /// <param name="dataBytes"> </param>
        public SingleHidMessage(DataType msgDataType, ref int offset, byte[] dataBytes)
            : base(FragmentType.Single, msgDataType)
        {
            var payloadSize = dataBytes.Length - offset;
            // A Single fragment only holds 0 to 62 bytes. A negative size means offset is past the
            // end of the data.
            if (payloadSize > PduSize || payloadSize < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(msgDataType),
                    $"Message length {payloadSize}B is incorrect for FragmentType.Single");
            }
            PayloadLen = (byte) payloadSize;
            Payload = new byte[PayloadLen];
            Array.Copy(dataBytes, offset, Payload, 0, PayloadLen);
            offset += PayloadLen;
        }

        /// <summary>
        ///   Payload data length
        /// </summary>
        public byte PayloadLen { get; }

        /// <summary>
        ///   Render HID message.
        /// </summary>
        /// <returns> message buffer </returns>
        public override byte[] Render()
        {
            var renderData = new byte[PduSize + HeaderLen]; // hid need 1 byte in the begin
            renderData[0] = 0;
            // PayloadLen is never above 62, so the shift adds nothing to the type byte. The length
            // goes entirely in byte 2.
            renderData[1] = (byte) ((int) MsgFragmetType | (int) MsgDataType | (Payload.Length >> 8));
            renderData[2] = (byte) Payload.Length;
            Array.Copy(Payload, 0, renderData, HeaderLen, Payload.Length);
            return renderData;
        }

        /// <summary>
        ///   Fill array.
        /// </summary>
        /// <returns></returns>
        public byte[] FillData()
        {
            // Only the first PayloadLen bytes are returned, which drops the frame padding.
            var buffer = new byte[PayloadLen];
            Array.Copy(Payload, buffer, PayloadLen);
            return buffer;
        }
    }
}
