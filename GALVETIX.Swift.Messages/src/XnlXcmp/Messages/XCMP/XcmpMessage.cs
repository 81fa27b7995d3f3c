/*
 * Turns XCMP data-message buffers into typed message objects and builds outgoing ones.
 * CreateXcmpMessage reads the big-endian operation code at bytes 14-15 and passes the whole buffer
 * to the matching subclass. That constructor chains through XcmpMessage, XnlDataMessage and
 * XnlMessage, so the shared header is parsed before any operation fields. When sending,
 * XnlMessage.Render calls RenderPayload here. RenderPayload writes the operation code, then lets
 * each subclass append its fields through RenderParameters overrides that call base first. Short
 * buffers, replies with a leading result byte, unknown operations and parameterless pings each get
 * their own small class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP
{
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceDiscovery;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;
    using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.UserInput;

    /// <summary>
    /// Data message whose payload starts with a two-byte operation code at bytes 14-15.
    /// </summary>
    public abstract class XcmpMessage : XnlDataMessage
    {
        /// <summary>
        /// Set only by a constructor and never changed afterwards; OperationType, RenderPayload and
        /// Dump all derive from it.
        /// </summary>
        XcmpOperations m_operation;

        /// <summary>
        /// base(data) runs first, so XnlDataMessage has already read the payload length at bytes
        /// 12-13 and thrown if it is over its maximum. This means even the short form needs at
        /// least 14 bytes.
        /// </summary>
        protected XcmpMessage(byte[] data) : base(data)
        {
            // Messages shorter than 16 bytes carry no operation, which stays zero.
            if (data.Length >= 16)
            {
                m_operation = (XcmpOperations)data.ReadBeUInt16(14);
            }
        }

        /// <summary>
        /// Outgoing constructor; the protocol defaults to Xcmp, and XnlDataMessage marks the
        /// message as needing an acknowledgement.
        /// </summary>
        protected XcmpMessage(XcmpOperations operation, XnlProtocolTypes protocol = XnlProtocolTypes.Xcmp) : base(protocol)
        {
            m_operation = operation;
        }

        /// <summary>
        /// Picks the class by operation code; messages too short to hold one become
        /// XcmpMessageEmpty.
        /// </summary>
        public static XcmpMessage CreateXcmpMessage(byte[] data)
        {
            // Uses the same 16-byte threshold as the constructor, so the empty class is chosen
            // exactly when no operation could be read.
            if (data.Length < 16)
            {
                return new XcmpMessageEmpty(data);
            }

            // The code is read here only to pick the class; the chosen constructor reads it again
            // into m_operation.
            var operation = (XcmpOperations) data.ReadBeUInt16(14);
            switch (operation)
            {
                case XcmpOperations.Devinitsts:
                    return new DeviceDiscovery.DeviceInitStatusBroadcastMessage(data);
                case XcmpOperations.Emgbrdcst:
                    return new Signaling.EmergencyBroadcastMessage(data);
                case XcmpOperations.Emgreq:
                    return new Signaling.EmergencyControlRequestMessage(data);
                case XcmpOperations.Emgrep:
                    return new Signaling.EmergencyControlReplyMessage(data);
                case XcmpOperations.Callctrlrep:
                    return new Signaling.CallControlReplyMessage(data);
                case XcmpOperations.Callctrlbrdcst:
                    return new Signaling.CallControlBroadcastMessage(data);
                case XcmpOperations.Chznselreq:
                    return new DeviceOperation.ChannelZoneSelectRequestMessage(data);
                case XcmpOperations.Chznselrep:
                    return new DeviceOperation.ChannelZoneSelectReplyMessage(data);
                case XcmpOperations.Chznselstat:
                    return new DeviceOperation.ChannelZoneStateBroadcastMessage(data);
                case XcmpOperations.Rrctrlreq:
                    return new DeviceOperation.RemoteControlRequestMessage(data);
                case XcmpOperations.Rrctrlrep:
                    return new DeviceOperation.RemoteControlReplyMessage(data);
                case XcmpOperations.Rrctrlbrdcst:
                    return new DeviceOperation.RemoteControlBroadcastMessage(data);

                case XcmpOperations.Verinfo:
                    return new DeviceDiscovery.VersionInformationRequestMessage(data);
                case XcmpOperations.Verinfor:
                    return new DeviceDiscovery.VersionInformationReplyMessage(data);
                case XcmpOperations.Rstatus:
                    return new DeviceDiscovery.RadioStatusRequestMessage(data);
                case XcmpOperations.Rstatusr:
                    return new DeviceDiscovery.RadioStatusReplyMessage(data);

                case XcmpOperations.Devmgmtrep:
                    return new DeviceManagement.DeviceManagementReplyMessage(data);
                case XcmpOperations.Devmgmtbcst:
                    return new DeviceManagement.DeviceManagementBroadcastMessage(data);
                
                case XcmpOperations.Datareq:
                    return new Data.DataSessionRequestMessage(data);
                case XcmpOperations.Datarep:
                    return new Data.DataSessionReplyMessage(data);
                // The data session broadcast constructor throws for 18- or 19-byte buffers or a
                // data length past the end, and that exception propagates out of this factory.
                case XcmpOperations.Databrdcst:
                    return new Data.DataSessionBroadcastMessage(data);
                case XcmpOperations.Fdreq:
                    return new Data.ForwardDataRequestMessage(data);
                case XcmpOperations.Fdrep:
                    return new Data.ForwardDataReplyMessage(data);

                case XcmpOperations.Shutdwnreq:
                    return new DeviceOperation.ShutDownRequestMessage(data);
                case XcmpOperations.Shutdwnrep:
                    return new DeviceOperation.ShutDownReplyMessage(data);
                case XcmpOperations.Shutdwnbrdcst:
                    return new DeviceOperation.ShutDownBroadcastMessage(data);

                case XcmpOperations.Tonectrlrep:
                    return new Ergonomic.ToneControlReplyMessage(data);
                case XcmpOperations.Tonectrlbrdcst:
                    return new Ergonomic.ToneControlBroadcastMessage(data);
                    
                case XcmpOperations.Clonerdr:
                    return new PersonalityAccess.CloneReadReplyMessage(data);
                    
                case XcmpOperations.Navrep:
                    return new Menu.MenuNavigationReplyMessage(data);
                case XcmpOperations.Navbrdcst:
                    return new Menu.MenuNavigationBroadcastMessage(data);
                    
                case XcmpOperations.Disptext:
                    return new Ergonomic.DisplayTextBroadcastMessage(data);

                case XcmpOperations.Puinput:
                    return new UserInput.UserInputBroadcastMessage(data);

                // Maps to the parameterless ping class defined at the end of this file.
                case XcmpOperations.SwaPingbrdcst:
                    return new SwaPingBroadcastMessage(data);
              
                default:
                    // Unknown operations are logged and wrapped, not rejected.
                    Debug.WriteLine("Unsupported XCMP message: " + operation + "(" + (int)operation + ")");
                    // This wrapper keeps the bytes after the operation code for Dump, but it
                    // throws if rendered.
                    return new XcmpUnsupportedMessage(data);
            }
        }

        /// <summary>
        /// Derived on each read from m_operation, so it cannot disagree with Operation.
        /// </summary>
        public XcmpOperationType OperationType
        {
            get
            {
                // The top four bits of the operation code give its kind, e.g. 0xB41C shifts to
                // 0xB.
                return (XcmpOperationType)((ushort)m_operation >> 12);
            }
        }

        /// <summary>
        /// Read-only, so a message's operation is fixed once it is constructed.
        /// </summary>
        public XcmpOperations Operation
        {
            get
            {
                return m_operation;
            }
        }

        /// <summary>
        /// Operation code first, then any parameters a subclass writes.
        /// </summary>
        protected internal override byte[] RenderPayload()
        {
            // The payload is the operation code followed by the parameters. For example, a reply
            // with only a result code gives 3 bytes, which Render frames into a 17-byte buffer.
            var ms = new MemoryStream();
            ms.WriteBeUInt16((ushort)m_operation);
            // Subclasses that override only RenderParameters keep the operation code first in
            // their output.
            RenderParameters(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// The default writes nothing, which suits SwaPingBroadcastMessage. Overrides call base
        /// first so fields stack in class order, e.g. XcmpReplyMessage's result code comes before
        /// any subclass's own fields.
        /// </summary>
        protected virtual void RenderParameters(Stream stream)
        {
            
        }

        /// <summary>
        /// Appends the XCMP lines after the header dump; subclass overrides then add their own
        /// lines after these.
        /// </summary>
        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("XCMP");
            sb.AppendLine("OperationType: " + OperationType);
            sb.AppendLine("Operation: " + m_operation);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Stands for a data message with no operation code; it renders with an empty payload.
    /// </summary>
    public class XcmpMessageEmpty : XcmpMessage
    {
        /// <summary>
        /// Operation 0 also makes OperationType 0, since 0 shifted right by 12 is still 0.
        /// </summary>
        public XcmpMessageEmpty() : base((XcmpOperations)0, XnlProtocolTypes.Xcmp)
        {
        }

        /// <summary>
        /// Accepts buffers shorter than 16 bytes and leaves the operation at zero; the
        /// XnlDataMessage base still reads bytes 12-13, so 14 bytes are needed.
        /// </summary>
        public XcmpMessageEmpty(byte[] data) : base(data)
        {
        }

        /// <summary>
        /// Overrides RenderPayload rather than RenderParameters, so not even the two operation
        /// bytes are written. Render then emits only the 14-byte header with a payload length of
        /// zero.
        /// </summary>
        protected internal override byte[] RenderPayload()
        {
            return new byte[0];
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            return sb.ToString();
        }
    }

    /// <summary>
    /// Base for replies whose first parameter byte is a result code.
    /// </summary>
    public class XcmpReplyMessage : XcmpMessage
    {
        private XcmpResultCode m_resultCode;

        public XcmpReplyMessage(byte[] data) : base(data)
        {
            // The result code is the first byte after the operation, so input must be at least 17
            // bytes.
            m_resultCode = (XcmpResultCode) data[16];
        }

        /// <summary>
        /// Outgoing constructor; RenderParameters later writes the result code right after the
        /// operation.
        /// </summary>
        public XcmpReplyMessage(XcmpOperations operation, XcmpResultCode resultCode) : base(operation)
        {
            m_resultCode = resultCode;
        }

        public XcmpResultCode ResultCode
        {
            get
            {
                return m_resultCode;
            }

            set
            {
                m_resultCode = value;
            }
        }

        /// <summary>
        /// Writes the result code right after the operation code that the caller has already
        /// written.
        /// </summary>
        protected override void RenderParameters(Stream stream)
        {
            // XcmpMessage's version writes nothing, but calling it keeps the chain intact if a
            // base class gains parameters.
            base.RenderParameters(stream);
            stream.WriteByte((byte)m_resultCode);
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("ResultCode: " + m_resultCode);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Receive-only holder for operations with no dedicated class, built by the factory's default
    /// branch.
    /// </summary>
    public class XcmpUnsupportedMessage : XcmpMessage
    {
        private readonly byte[] m_data;

        public XcmpUnsupportedMessage(byte[] data)
            : base(data)
        {
            // Subtracts the two operation bytes from the payload length, leaving only the bytes
            // that follow the operation code.
            var payloadLngth = data.ReadBeUInt16(12) - 2;
            // A header payload length of 0, 1 or 2 leaves nothing after the operation code and
            // yields an empty array rather than null, so Dump always has bytes to format.
            if (payloadLngth > 0)
            {
                // Bytes are copied from 16, after the operation code, so they must lie within the
                // buffer.
                if (16 + payloadLngth > data.Length)
                {
                    // For example, a payload length field of 10 gives 8 parameter bytes, which
                    // need a buffer of at least 24 bytes.
                    throw new IndexOutOfRangeException("Xcmp payload size exceeds message length. (" + payloadLngth + ")");
                }
                m_data = new byte[payloadLngth];
                Array.Copy(data, 16, m_data, 0, payloadLngth);
            }
            else
            {
                m_data = new byte[0];
            }
        }


        /// <summary>
        /// Overrides Render itself rather than RenderPayload, so it fails before any header is
        /// built.
        /// </summary>
        public override byte[] Render()
        {
            throw new Exception("This message can be received only.");
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            // An empty payload prints as a bare "0x".
            sb.AppendLine("Payload: 0x" + BitConverter.ToString(m_data));
            return sb.ToString();
        }
    }

    /// <summary>
    /// Carries only an operation code, with no parameters.
    /// </summary>
    public class SwaPingBroadcastMessage : XcmpMessage
    {
        /// <summary>
        /// Only the header and operation are parsed; any bytes after the operation code are
        /// ignored.
        /// </summary>
        public SwaPingBroadcastMessage(byte[] data) : base(data)
        {
        }

        /// <summary>
        /// The caller supplies the operation; nothing here checks that it is SwaPingbrdcst.
        /// </summary>
        public SwaPingBroadcastMessage(XcmpOperations operation)
            : base(operation)
        {
        }
    }
}
