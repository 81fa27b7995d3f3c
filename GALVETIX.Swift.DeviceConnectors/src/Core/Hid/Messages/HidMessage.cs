namespace GALVETIX.Swift.DeviceConnectors.Core.Hid.Messages
{
    using System;

    /// <summary>
    ///   HID message
    /// </summary>
    internal abstract class HidMessage
    {
        /// <summary>
        ///   Type offset
        /// </summary>
        protected const int TypeOffset = 0x1;

        /// <summary>
        ///   Length offset
        /// </summary>
        protected const int LengthOffset = 0x2;

        /// <summary>
        ///   Header length
        /// </summary>
        protected const int HeaderLen = 3;

        /// <summary>
        ///   Maximum size
        /// </summary>
        internal const int PduSize = 0x3E;

        /// <summary>
        ///   Create specified HID message.
        /// </summary>
        /// <param name="dataBytes"> </param>
        /// <returns></returns>
        public static HidMessage Create(byte[] dataBytes)
        {
            // The fragment type is read from bits 7-6 of the type byte. Other bits are ignored
            // here.
            switch ((FragmentType) (dataBytes[TypeOffset] & 0xC0))
            {
                case FragmentType.Single:
                    return new SingleHidMessage(dataBytes);
                case FragmentType.First:
                    return new FirstHidMessage(dataBytes);
                case FragmentType.Middle:
                    return new MiddleHidMessage(dataBytes);
                case FragmentType.Last:
                    return new LastHidMessage(dataBytes);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        ///   Render HID message
        /// </summary>
        /// <returns> message buffer </returns>
        public abstract byte[] Render();

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgFragmetType"> message data type </param>
        /// <param name="dataBytes"> </param>
        protected HidMessage(FragmentType msgFragmetType, byte[] dataBytes)
          {
              MsgFragmetType = msgFragmetType;
              // The data type is taken from bits 5-4 of the type byte.
              MsgDataType = (DataType) (dataBytes[TypeOffset] & 0x30);
              // Incoming frames always copy a full 62-byte payload, so the buffer must be at least
              // 65 bytes long. Each subclass decides how many of these bytes are meaningful.
              Payload = new byte[PduSize];
              Array.Copy(dataBytes, HeaderLen, Payload, 0, PduSize);
          }

        /// <summary>
        ///   HID message create constructor
        /// </summary>
        /// <param name="msgFragmetType"> message fragment type </param>
        /// <param name="msgDataType"> message data type </param>
        protected HidMessage(FragmentType msgFragmetType, DataType msgDataType)
        {
            MsgFragmetType = msgFragmetType;
            MsgDataType = msgDataType;
        }

        /// <summary>
        ///   HID message fragment type
        /// </summary>
        public FragmentType MsgFragmetType { get; }

        /// <summary>
        ///   HID message data type
        /// </summary>
        public DataType MsgDataType { get; protected set; }

        /// <summary>
        ///   Data payload
        /// </summary>
        public byte[] Payload { get; protected set; }

        /// <summary>
        ///   Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string that represents the current object. </returns>
        public override string ToString()
        {
            return string.Format("Swift HID Msg {0} {1}", MsgFragmetType, MsgDataType);
        }
    }
}
