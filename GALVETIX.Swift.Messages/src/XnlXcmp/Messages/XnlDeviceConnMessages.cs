/*
 * Builds the device connection request and parses its reply. The request payload is 12 bytes:
 * preferred address (big-endian), device type, auth index and the 8-byte auth key, which Render
 * then wraps in the XNL header. The receive-only reply is read at fixed offsets from 14 and yields
 * a result code, a transaction id base, an assigned address, the device type and number that form
 * LogicalAddress, and an 8-byte key.
 */
using System;
using System.Text;

using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages
{
    public class XnlDeviceConnRequestMessage : XnlMessage
    {
        UInt16 m_preferredAddress;
        /// <summary>
        /// These defaults are sent when the caller sets neither property.
        /// </summary>
        XnlDeviceTypes m_deviceType = XnlDeviceTypes.IpPeripheral;
        XnlAuthIndex m_authIndex = XnlAuthIndex.IpCapablePeripheral;
        /// <summary>
        /// Fixed at 8 bytes and never replaced; callers fill it through the array returned by
        /// AuthKey, which has no setter.
        /// </summary>
        readonly byte[] m_authKey = new byte[8];

        public XnlDeviceConnRequestMessage()
            : base(XnlMessageTypes.XnlDeviceConnRequest, XnlProtocolTypes.Xnl)
        {
        }
        
        public XnlDeviceConnRequestMessage(byte[] authKey)
            : base(XnlMessageTypes.XnlDeviceConnRequest, XnlProtocolTypes.Xnl)
        {
            // Copies only the first 8 bytes of authKey; a shorter array makes Buffer.BlockCopy
            // throw, and so does a null one.
            Buffer.BlockCopy(authKey, 0, AuthKey, 0, 8);
        }

        public UInt16 PreferredAddress
        {
            get
            {
                return m_preferredAddress;
            }

            set
            {
                m_preferredAddress = value;
            }
        }

        public XnlDeviceTypes DeviceType
        {
            get
            {
                return m_deviceType;
            }
            set
            {
                m_deviceType = value;
            }
        }

        public XnlAuthIndex AuthIndex
        {
            get
            {
                return m_authIndex;
            }
            set
            {
                m_authIndex = value;
            }
        }

        public byte[] AuthKey
        {
            get
            {
                return m_authKey;
            }
        }

        protected internal override byte[] RenderPayload()
        {
            var ms = new System.IO.MemoryStream();
            // Field order here is the wire order; changing it changes the 12-byte payload the peer
            // parses.
            ms.WriteBeUInt16(m_preferredAddress);
            ms.WriteByte((byte)m_deviceType);
            ms.WriteByte((byte)m_authIndex);
            ms.Write(m_authKey, 0, m_authKey.Length);
            return ms.ToArray();
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("PreferredAddress: " + m_preferredAddress);
            sb.AppendLine("DeviceType: " + m_deviceType);
            sb.AppendLine("AuthIndex: " + m_authIndex);
            sb.AppendLine("AuthKey: " + BitConverter.ToString(m_authKey));
            return sb.ToString();
        }
    }

    public class XnlDeviceConnReplyMessage : XnlMessage
    {
        readonly XnlResult m_resultCode;
        readonly byte m_transactionIdBase;
        readonly UInt16 m_address;
        readonly XnlDeviceTypes m_deviceType;
        readonly byte m_deviceNumber;

        readonly byte[] m_authKey;
        

        public XnlDeviceConnReplyMessage(byte[] data) : base(data)
        {
            // Offsets start at 14 because bytes 0–13 hold the length prefix, the header fields and
            // the payload length; the reply needs at least 28 bytes or the key copy throws.
            m_resultCode = (XnlResult) data[14];
            m_transactionIdBase = data[15];
            m_address = data.ReadBeUInt16(16);
            m_deviceType = (XnlDeviceTypes)data[18];
            m_deviceNumber = data[19];
            m_authKey = new byte[8];
            Array.Copy(data, 20, m_authKey, 0, 8);
        }

        public XnlResult ResultCode
        {
            get
            {
                return m_resultCode;
            }
        }

        public byte TransactionIdBase
        {
            get
            {
                return m_transactionIdBase;
            }
        }

        public UInt16 Address
        {
            get
            {
                return m_address;
            }
        }

        public XnlDeviceTypes DeviceType
        {
            get
            {
                return m_deviceType;
            }
        }

        public byte DeviceNumber
        {
            get
            {
                return m_deviceNumber;
            }
        }

        public Int16 LogicalAddress
        {
            get
            {
                // Device type goes in the high byte and device number in the low byte: type 2 with
                // number 1 gives 0x0201 = 513, and a type of 0x80 or above makes the Int16
                // negative, for example 0x80 with 0 gives -32768.
                return (Int16) (((byte)m_deviceType)<<8 | m_deviceNumber);
            }
        }

        public byte[] AuthKey
        {
            get
            {
                return m_authKey;
            }
        }

        protected internal override byte[] RenderPayload()
        {
            throw new Exception("This message can be received only.");
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("ResultCode: " + m_resultCode);
            sb.AppendLine("TransactionIdBase: " + m_transactionIdBase);
            sb.AppendLine("Address: " + m_address);
            sb.AppendLine("DeviceType: " + m_deviceType);
            sb.AppendLine("DeviceNumber: " + m_deviceNumber);
            sb.AppendLine("LogicalAddress: " + LogicalAddress);
            sb.AppendLine("AuthKey: " + BitConverter.ToString(m_authKey));
            return sb.ToString();
        }
    }
}
