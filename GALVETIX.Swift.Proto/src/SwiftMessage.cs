/*
 * Base type for SWIFT messages, which keeps the message type in the upper four bits of the first
 * byte. Parse checks the frame's checksum before handing the two mixed-data report types to
 * MixedDataReport.Parse. A checksum mismatch or any other type yields null.
 */
#region Using Directives

using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Proto.Util;

#endregion

namespace GALVETIX.Swift.Proto
{
    public abstract class SwiftMessage
    {
        SwiftMessageType _messageType;
        public SwiftMessageType MessageType
        {
            get { return _messageType; }
            protected set { _messageType = value; }
        }

        public ProtocolType Protocol
        {
            get
            {
                return ProtocolType.SWIFT;
            }
        }

        public byte[] RawData { get; protected set; }

        public int Length
        {
            get { return RawData.Length; }
        }

        protected SwiftMessage(SwiftMessageType messageType)
        {
            MessageType = messageType;
        }

        protected SwiftMessage(byte[] data)
        {
            // Only the high nibble names the type. For example, a first byte of 0x35 gives type
            // 0x30, and the low four bits are dropped.
            MessageType = (SwiftMessageType)((byte)(data[0] & 0xF0));
            RawData = data;
        }

        private static bool CRC_OK(byte[] msg)
        {
            int offt = 1;
            uint crcsum = SwiftFormatter.ReadLeUInt16(msg, ref offt);
            // The value read at offset 1 is compared with the CRC of everything from offset 3 to
            // the end, cut to 16 bits.
            return (crcsum == (ushort)SwiftFormatter.calc_crc16(msg, 3, msg.Length - 3));
        }

        static public SwiftMessage Parse(byte[] data)
        {
            SwiftMessageType typeOfMessage = (SwiftMessageType)((byte)(data[0] & 0xF0));
            if (!CRC_OK(data))
                return null;
            switch (typeOfMessage)
            {
                case SwiftMessageType.MIXEDDATA_REPORT_REVERT:
                case SwiftMessageType.MIXEDDATA_REPORT_NOREVERT:
                    return MixedDataReport.Parse(data);
            }
            return null;
        }
    }
}
