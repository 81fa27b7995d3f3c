/*
 * Defines the XNL framing shared by all the message classes. XnlMessage reads the header fields at
 * offsets 2–11, and Render writes them after a 2-byte length prefix, followed by the payload
 * length and the body each subclass supplies through RenderPayload. CreateMessage picks the
 * subclass from the message type and, for data messages, from the protocol byte. XnlSysMapInfo
 * decodes one 5-byte system map entry.
 */
using System;
using GALVETIX.Swift.Backbone;
using System.Text;
using System.IO;

namespace GALVETIX.Swift.Messages.XnlXcmp
{
    public struct XnlSysMapInfo
    {
        readonly XnlDeviceTypes m_deviceType;
        readonly byte m_deviceNumber;
        readonly UInt16 m_address;
        readonly byte m_authIndex;

        /// <summary>
        /// Entry layout is device type, device number, big-endian address, then auth index. offset
        /// is a copy, so advancing it does not move the caller's position; the caller steps by 5
        /// itself.
        /// </summary>
        public XnlSysMapInfo(byte[] data, int offset)
        {
            m_deviceType = (XnlDeviceTypes) data[offset++];
            m_deviceNumber = data[offset++];
            m_address = data.ReadBeUInt16(offset);
            offset += 2;
            m_authIndex = data[offset];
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
                // Same packing as XnlDeviceConnReplyMessage.LogicalAddress: type in the high byte,
                // number in the low byte.
                return (Int16) (((byte)m_deviceType)<<8 | m_deviceNumber);
            }
        }

        public UInt16 Address
        {
            get
            {
                return m_address;
            }
        }

        public byte AuthIndex
        {
            get
            {
                return m_authIndex;
            }
        }

        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine(string.Concat("DeviceType: ", m_deviceType));
            sb.AppendLine(string.Concat("DeviceNumber: ", m_deviceNumber));
            sb.AppendLine(string.Concat("LogicalAddress: ", LogicalAddress));
            sb.AppendLine(string.Concat("Address: ", m_address));
            sb.AppendLine(string.Concat("AuthIndex: ", m_authIndex));
            return sb.ToString();
        }
    }

    public abstract class XnlMessage : Message
    {
        const byte c_noAckFlag = 0x8;
        readonly XnlMessageTypes m_messageType;
        readonly XnlProtocolTypes m_protocolType;
        byte m_rolloverCounter;
        UInt16 m_sourceAddress;
        UInt16 m_destAddress;
        UInt16 m_transactionId;
        /// <summary>
        /// Set to true by the data message constructors; callers can change it through NeedAck.
        /// </summary>
        protected bool m_needAck;
        /// <summary>
        /// Captured when the object is constructed, so for a parsed message it is the parse time,
        /// not the send time; only Dump uses it.
        /// </summary>
        readonly DateTime m_timeStamp = DateTime.Now;

        public XnlMessageTypes MessageType
        {
            get
            {
                return m_messageType;
            }
        }

        public XnlProtocolTypes ProtocolType
        {
            get
            {
                return m_protocolType;
            }
        }

        public bool NeedAck
        {
            get
            {
                return m_needAck;
            }
            set
            {
                m_needAck = value;
            }
        }

        public Byte RolloverCounter
        {
            get
            {
                return m_rolloverCounter;
            }
            set
            {
                // Only the low three bits are kept, so the counter runs from 0 to 7: setting 9
                // stores 1.
                m_rolloverCounter = (byte) (value&0x07);
            }
        }

        public UInt16 SourceAddress
        {
            get
            {
                return m_sourceAddress;
            }
            set
            {
                m_sourceAddress = value;
            }
        }

        public UInt16 DestAddress
        {
            get
            {
                return m_destAddress;
            }
            set
            {
                m_destAddress = value;
            }
        }

        public UInt16 TransactionId
        {
            get
            {
                return m_transactionId;
            }
            set
            {
                m_transactionId = value;
            }
        }

        protected XnlMessage(byte[] data)
        {
            // Starts at 2 to skip the length prefix that Render writes first; the message type
            // sits at 2–3.
            int offset = 2;
            m_messageType = (XnlMessageTypes) data.ReadBeUInt16(ref offset);
            // Protocol byte and flags byte are read by fixed index, then offset skips past them to
            // the destination address at 6.
            m_protocolType = (XnlProtocolTypes)data[4];
            m_rolloverCounter = (byte) (data[5] & 0x07);
            offset += 2;
            // Destination, source and transaction id follow at 6, 8 and 10; the payload length at
            // 12–13 is left to subclasses.
            m_destAddress = data.ReadBeUInt16(ref offset);
            m_sourceAddress = data.ReadBeUInt16(ref offset);
            m_transactionId = data.ReadBeUInt16(ref offset);
        }

        protected XnlMessage(XnlMessageTypes type, XnlProtocolTypes protocolType)
        {
            m_messageType = type;
            m_protocolType = protocolType;
        }

        public static XnlMessage CreateMessage(byte[] data)
        {
            int off = 2;
            // Data messages are told apart by the protocol byte at offset 4, and all other
            // messages by message type alone. Any unlisted type falls back to XnlUnknownMessage,
            // so its bytes are kept.
            var mt = (XnlMessageTypes) data.ReadBeUInt16(ref off);
            switch (mt)
            {
                case XnlMessageTypes.XnlDataMsg:
                    {
                        var pt = (XnlProtocolTypes) data[4];
                        switch (pt)
                        {
                            // XNL-protocol data messages have no dedicated class here and are kept
                            // raw, like unknown protocols.
                            case XnlProtocolTypes.Xnl:
                                {
                                    return new Messages.XnlUnknownMessage(data);
                                }

                            case XnlProtocolTypes.Xcmp:
                                return Messages.XCMP.XcmpMessage.CreateXcmpMessage(data);

                            case XnlProtocolTypes.Nscp:
                                return Messages.NSCP.NscpMessage.CreateNscpMessage(data);

                            default:
                                return new Messages.XnlUnknownMessage(data);
                        }
                    }

                case XnlMessageTypes.XnlDataMsgAck:
                    return new Messages.XnlDataAckMessage(data);

                case XnlMessageTypes.XnlDeviceAuthKeyReply:
                    return new Messages.XnlDeviceAuthKeyReplyMessage(data);

                case XnlMessageTypes.XnlDeviceConnReply:
                    return new Messages.XnlDeviceConnReplyMessage(data);

                case XnlMessageTypes.XnlDeviceSysmapBrdcst:
                    return new Messages.XnlDeviceSysmapBroadcastMessage(data);

                case XnlMessageTypes.XnlMasterStatusBrdcst:
                    return new Messages.XnlMasterStatusBroadcastMessage(data);

                // Audio from the radio or gateway; the two stream versions share one class.
                case XnlMessageTypes.AmbeInAudio:
                    return new Messages.NSCP.XnlAudio.XnlAmbeIncAudioMessage(data);

                case XnlMessageTypes.AudioInAudio:
                case XnlMessageTypes.NiAudioInStreamV1:
                case XnlMessageTypes.NiAudioInPcm:
                case XnlMessageTypes.NiAudioInAmbe:
                    return new Messages.NSCP.XnlAudio.XnlAudioIncStreamV1Message(data);

                default:
                    return new Messages.XnlUnknownMessage(data);
            }
        }

        public override byte[] Render()
        {
            // The payload is rendered first because its length sets the total size; receive-only
            // subclasses throw here, so Render fails for them.
            byte[] payload = RenderPayload();
            
            // 12 counts type, protocol, flags, destination, source, transaction id and payload
            // length after the length field. An empty payload gives 12 and a 14-byte array; the
            // 12-byte connection request gives 24 and 26 bytes.
            var msgLngth = (UInt16) (payload.Length + 12);
            // The stream wraps a fixed array of exactly msgLngth + 2 bytes, so ToArray returns the
            // whole frame, and a write past the end would throw instead of growing the array.
            var ms = new MemoryStream(new byte[msgLngth + 2]);
            ms.WriteBeUInt16(msgLngth);
            ms.WriteBeUInt16((UInt16)m_messageType);
            ms.WriteByte((byte)m_protocolType);
            // Only the rollover bits go into the flags byte; the other bits are written as zero.
            var flags = (byte)(m_rolloverCounter & 0x07);
            ms.WriteByte(flags);
            ms.WriteBeUInt16(m_destAddress);
            ms.WriteBeUInt16(m_sourceAddress);
            ms.WriteBeUInt16(m_transactionId);
            // This is the payload length that XnlDataMessage and XnlUnknownMessage read back at
            // offset 12.
            ms.WriteBeUInt16((UInt16)payload.Length);
            if (payload.Length > 0)
            {
                ms.Write(payload, 0, payload.Length);
            }
            

            return ms.ToArray();
        }

        protected internal abstract byte[] RenderPayload();

        public override string Dump()
        {
            var sb = new StringBuilder();
            // Only header fields are printed here; subclasses append their own fields after
            // calling this.
            sb.AppendLine(string.Concat("Timestamp:",m_timeStamp));
            sb.AppendLine(string.Concat("MessageType: ", m_messageType));
            sb.AppendLine(string.Concat("ProtocolType: ", m_protocolType));
            sb.AppendLine(string.Concat("RolloverCounter: ", m_rolloverCounter));
            sb.AppendLine(string.Concat("SourceAddress: ", m_sourceAddress));
            sb.AppendLine(string.Concat("DestAddress: ", m_destAddress));
            sb.AppendLine(string.Concat("TransactionID: ", m_transactionId));
            return sb.ToString();
        }
    }
}
