/*
 * Builds a call control request. Both constructors set the function to Initiate and use MOTOTRBO
 * addressing; the three-argument one also places the source and destination according to the call
 * type. RenderParameters writes the function, call type and address type, then a length-prefixed
 * target address and a zero private-parameter length. A chain of optional sections follows. A
 * section is written when it is needed or when any later section is needed, in which case it is
 * zero-filled, so later sections always keep their positions. The chain stops after the last
 * needed section.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
    public class CallControlRequestMessage : XcmpMessage
    {
        /// <summary>
        /// Defaults give a group call that initiates on device 0 and group 0.
        /// </summary>
        public CallControlRequestMessage()
        : base(XcmpOperations.Callctrlreq, XnlProtocolTypes.Xcmp)
        {
            CallFunction = CallControlFunctions.Initiate;
            CallType = CallControlTypes.GroupCall;
            AddressType = XcmpAddressTypes.MototrboId;
            DeviceId = 0;
            GroupId = 0;
        }

        /// <summary>
        /// This constructor is used when creating a new CallControlRequest message
        /// for placing new calls to a radio or talkgroup.
        /// </summary>
        public CallControlRequestMessage( CallControlTypes callType, int source, int destination)
        : base(XcmpOperations.Callctrlreq, XnlProtocolTypes.Xcmp)
        {
            // A private call puts the destination in DeviceId and leaves GroupId at 0, and its
            // source is not used. A group call puts the source in DeviceId and the destination in
            // GroupId. Any other type throws.
            CallFunction = CallControlFunctions.Initiate;
            AddressType = XcmpAddressTypes.MototrboId;

            CallType = callType;
            switch (CallType)
            {
                case CallControlTypes.PrivateCall:
                    DeviceId = destination;
                    break;
                case CallControlTypes.GroupCall:
                    DeviceId = source;
                    GroupId = destination;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("callType", callType, "Unsupported call type");
            }
        }

        public CallControlFunctions CallFunction { get; set; }
        public CallControlTypes CallType { get; set; }
        public XcmpAddressTypes AddressType { get; set; }
        public int DeviceId { get; set; }
        /// <summary>
        /// PhoneNumber and IpAddress appear in Dump but are not written by RenderParameters.
        /// </summary>
        public string PhoneNumber { get; set; } = string.Empty;
        public IPAddress IpAddress { get; set; } = IPAddress.None;
        public string Select5 { get; set; } = string.Empty;
        public int GroupId { get; set; }
        public CallControlDisabledCallTypes DisabledCallTypes { get; set; }
        public ushort StatusCode { get; set; }
        public XcmpCallPriority Priority { get; set; }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);

            stream.WriteByte(( byte ) CallFunction);
            stream.WriteByte(( byte ) CallType);
            stream.WriteByte(( byte ) AddressType);

            // The address-length byte matches the bytes that follow it. An MDC id is cut to its
            // low 16 bits and a DMR id to 24 bits, while a QuikCallII id uses 32 bits.
            if (AddressType == XcmpAddressTypes.MdcId)
            {
                // MDCID address
                stream.WriteByte(( byte ) 2);
                SwiftFormatter.WriteBeUInt16(stream, ( ushort ) DeviceId);
            }
            else if (AddressType == XcmpAddressTypes.Select5)
            {
                // Select5 address
                stream.WriteByte(( byte ) 9);
                // Select5 always takes exactly 9 bytes, padded by WriteSelect5.
                WriteSelect5(stream, Select5, 9);
            }
            else if (AddressType == XcmpAddressTypes.QuikCallIi)
            {
                // QuikCallII address
                stream.WriteByte(( byte ) 4);
                SwiftFormatter.WriteBeUInt32(stream, ( uint ) DeviceId);
            }
            else
            {
                // DMR ID address
                stream.WriteByte(( byte ) 3);
                SwiftFormatter.WriteBeUInt24(stream, ( uint ) DeviceId);
            }

            // Private parameters length
            SwiftFormatter.WriteBeUInt16(stream, ( ushort ) 0);

            // These call types carry a group address. The others write a single zero byte in its
            // place.
            bool hasGroup = CallType == CallControlTypes.GroupCall ||
                            CallType == CallControlTypes.BroadcastCall ||
                            CallType == CallControlTypes.GroupPhoneCall ||
                            CallType == CallControlTypes.GroupStatusCall;

            // Phone call types that are being initiated, or whose function has the raw value 0,
            // carry the call index and room section.
            bool hasRoom = (CallFunction == CallControlFunctions.Initiate || ( byte ) CallFunction == 0) &&
                           (CallType == CallControlTypes.PrivatePhoneCall ||
                            CallType == CallControlTypes.GroupPhoneCall);

            bool disableCallType = CallFunction == CallControlFunctions.DisableCallType;

            bool hasStatus = CallType == CallControlTypes.IndividualStatusCall ||
                             CallType == CallControlTypes.GroupStatusCall;

            // Any nonzero priority forces every earlier section to be written so that the priority
            // byte lands at the end.
            bool hasPriority = Priority != 0;

            // A call with no optional section ends right after the private-parameter length.
            if (!( hasGroup || hasRoom || disableCallType || hasStatus || hasPriority ))
                return;

            // Group ID address
            if (hasGroup)
            {
                if (AddressType == XcmpAddressTypes.MdcId)
                {
                    // MDC Id address
                    stream.WriteByte(( byte ) 2);
                    SwiftFormatter.WriteBeUInt16(stream, ( ushort ) GroupId);
                }
                else
                {
                    // DMR Id address
                    stream.WriteByte(( byte ) 3);
                    SwiftFormatter.WriteBeUInt24(stream, ( uint ) GroupId);
                }
            }
            else
            {
                // All Call
                stream.WriteByte(( byte ) 0);
            }

            // For example, a DMR group call to group 100 with no priority writes 03 00 00 64 and
            // stops here.
            if (!( hasRoom || disableCallType || hasStatus || hasPriority ))
                return;

            // Call initiation sub-parameters
            if (hasRoom)
            {
                // Call Index
                stream.WriteByte(( byte ) 0);
                stream.WriteByte(( byte ) 0);

                // Room Number
                SwiftFormatter.WriteBeUInt16(stream, ( ushort ) 0);
            }
            else
            {
                // Four zero bytes stand in for the call index and room number so that later
                // sections keep their offsets.
                SwiftFormatter.WriteBeUInt32(stream, 0u);
            }

            // Call control disable/enable sub-parameters
            if (disableCallType)
            {
                SwiftFormatter.WriteBeUInt16(stream, ( ushort ) DisabledCallTypes);
            }
            else if (hasStatus || hasPriority)
            {
                // The disable section is zero-filled when only a status or priority section
                // follows.
                SwiftFormatter.WriteBeUInt16(stream, ( ushort ) 0);
            }

            // Status contact request sub-parameters
            if (hasStatus)
            {
                SwiftFormatter.WriteBeUInt16(stream, StatusCode);
            }
            else if (hasPriority)
            {
                // The status section is zero-filled when only priority follows. For example, a
                // private call with a priority ends with 00, four zero bytes, 00 00, 00 00 and
                // then the priority byte.
                SwiftFormatter.WriteBeUInt16(stream, ( ushort ) 0);
            }

            // Priority call sub-parameters
            if (hasPriority)
            {
                stream.WriteByte(( byte ) Priority);
            }
        }

        /// <summary>
        /// Writes exactly len bytes. A hex digit becomes its value. 'T' or 'U' followed by a digit
        /// becomes 0x10 or 0x20 ORed with that digit and uses both characters. 'G' becomes 0x50.
        /// After the string runs out, 0xFF fills the rest. For example, "12T3" with len 9 gives 01
        /// 02 13 followed by six FF bytes. A character that is not a hex digit makes byte.Parse
        /// throw FormatException.
        /// </summary>
        public static void WriteSelect5(Stream stream, string value, int len)
        {
            int idx = 0;
            // idx counts characters and loop counts output bytes, which is why idx can move ahead
            // by two in one pass.
            for (int loop = 0; loop < len; ++loop, ++idx)
            {
                if (value.Length > idx)
                {
                    switch (value[idx])
                    {
                        default:
                            stream.WriteByte(byte.Parse(value.Substring(idx, 1), NumberStyles.HexNumber));
                            break;
                        case 'T':
                            stream.WriteByte((byte)(0x10 | byte.Parse(value.Substring(idx + 1, 1), NumberStyles.HexNumber)));
                            ++idx;
                            break;
                        case 'U':
                            stream.WriteByte((byte)(0x20 | byte.Parse(value.Substring(idx + 1, 1), NumberStyles.HexNumber)));
                            ++idx;
                            break;
                        case 'G':
                            stream.WriteByte((byte)(0x50));
                            break;
                    }
                }
                else
                {
                    stream.WriteByte(0xFF);
                }
            }
        }

        public override string Dump()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("CallFunction: " + CallFunction);
            sb.AppendLine("CallType: " + CallType);
            sb.AppendLine("AddressType: " + AddressType);
            // Address types with no case here, such as QuikCallII, print no address line.
            switch (AddressType)
            {
                case XcmpAddressTypes.MototrboId:
                    sb.AppendLine("RadioID: " + DeviceId );
                    break;
                case XcmpAddressTypes.MdcId:
                    // The MDC id is shown as four hex digits.
                    sb.AppendLine("MDC ID: " + DeviceId.ToString("X4"));
                    break;
                case XcmpAddressTypes.IpV4Address:
                    sb.AppendLine("IPAddress: " + IpAddress);
                    break;
                case XcmpAddressTypes.PhoneNumber:
                    sb.AppendLine("PhoneNumber: " + PhoneNumber);
                    break;
                case XcmpAddressTypes.Select5:
                    sb.AppendLine("Select5: " + Select5);
                    break;
            }

            // GroupId is shown only for group calls, even though other group types also render it.
            if (CallType == CallControlTypes.GroupCall)
            {
                sb.AppendLine("GroupID: " + GroupId );
            }

            return sb.ToString();
        }
    }
}
