/*
 * Decodes one audio-index record from a stream into call fields and leaves the stream at the start
 * of the next record. The record holds a little-endian tick, two skipped bytes, the call type, the
 * call state, the address type and a length byte. An address follows whose size depends on the
 * address type, then two more skipped bytes. Group calls add one more skipped byte and a 3-byte
 * group id. ActualCallerId and ToString pick whichever address field the address type filled.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP;
using GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling;

namespace GALVETIX.Swift.DeviceConnectors.Objects
{
    public class SwiftSdAudioBroadcast
    {
        public CallControlTypes CallType { get; }
        public CallControlStates CallState { get; }
        public XcmpAddressTypes AddressType { get; }
        public uint TickNumber { get; }
        /// <summary>
        /// Fields that the record does not fill keep these defaults, such as -1 for DeviceId and
        /// GroupId and IPAddress.None for the address.
        /// </summary>
        public readonly IPAddress IpAddress = IPAddress.None;
        public int DeviceId { get; } = -1;
        public int GroupId { get; } = -1;
        public string PhoneNumber { get; } = string.Empty;
        public string Select5 { get; } = string.Empty;

        /// <summary>
        /// Boxes the caller field chosen by AddressType. Any address type outside the five handled
        /// here throws, even though the constructor accepts it without reading an address.
        /// </summary>
        public object ActualCallerId
        {
            get
            {
                switch (AddressType)
                {
                    case XcmpAddressTypes.MototrboId:
                    case XcmpAddressTypes.MdcId:
                        return DeviceId;
                    case XcmpAddressTypes.IpV4Address:
                        return IpAddress;
                    case XcmpAddressTypes.PhoneNumber:
                        return PhoneNumber;
                    case XcmpAddressTypes.Select5:
                        return Select5;
                    default:
                        throw new ArgumentOutOfRangeException($"{nameof(AddressType)} has invalid value: {AddressType}");
                }
            }
        }

        public SwiftSdAudioBroadcast(Stream stream)
        {
            TickNumber = stream.ReadLeUInt32();
            stream.ReadByte();
            stream.ReadByte();
            CallType = (CallControlTypes)stream.ReadByte();
            CallState = (CallControlStates)stream.ReadByte();
            AddressType = (XcmpAddressTypes)stream.ReadByte();
            // Only phone number and Select5 addresses use this length byte, and each is that many
            // bytes long.
            var bcData = stream.ReadByte();

            switch (AddressType)
            {
                case XcmpAddressTypes.MdcId:
                    DeviceId = stream.ReadBeUInt16();
                    break;
                case XcmpAddressTypes.MototrboId:
                    DeviceId = (int)stream.ReadBeUInt24();
                    break;
                case XcmpAddressTypes.IpV4Address:
                    var iv4 = stream.ReadBeUInt32();
                    // The big-endian value is split with the most significant byte first, so
                    // 0xC0A80001 becomes 192.168.0.1.
                    IpAddress = new IPAddress(new[] { (byte)(iv4 >> 24), (byte)(iv4 >> 16), (byte)(iv4 >> 8), (byte)iv4 });
                    break;
                case XcmpAddressTypes.PhoneNumber:
                    {
                        var bytes = new byte[bcData];
                        stream.Read(bytes, 0, bcData);
                        PhoneNumber = MotoRALNENEXHelper.ReadPhoneNumber(bytes, 0, bcData);
                        break;
                    }
                case XcmpAddressTypes.Select5:
                    {
                        var bytes = new byte[bcData];
                        stream.Read(bytes, 0, bcData);
                        Select5 = MotoRALNENEXHelper.ReadSelect5(bytes, 0, bcData);
                        break;
                    }
            }

            // Every record skips these two bytes. Only group calls carry the extra skipped byte
            // and the 3-byte group id, so records of other call types end here.
            stream.ReadBeUInt16();
            if (CallType == CallControlTypes.GroupCall)
            {
                stream.ReadByte();
                GroupId = (int)stream.ReadBeUInt24();
            }
        }

        public override string ToString()
        {
            var b = new StringBuilder();
            // Produces one line such as "[0001ABCD] GroupCall InProgress, Radio Id: 1234, Radio
            // Group: 7, " with a trailing separator. Unlike ActualCallerId, it leaves out unknown
            // address types instead of throwing.
            b.AppendFormat("[{0:X8}] {1} {2}, ", TickNumber, CallType, CallState);
            switch (AddressType)
            {
                case XcmpAddressTypes.MototrboId:
                case XcmpAddressTypes.MdcId:
                    b.AppendFormat("Radio Id: {0}, ", DeviceId);
                    break;
                case XcmpAddressTypes.IpV4Address:
                    b.AppendFormat("Ip: {0}, ", IpAddress);
                    break;
                case XcmpAddressTypes.PhoneNumber:
                    b.AppendFormat("Phone Number: {0}, ", PhoneNumber);
                    break;
                case XcmpAddressTypes.Select5:
                    b.AppendFormat("Select5 Id: {0}, ", Select5);
                    break;
            }

            if (CallType == CallControlTypes.GroupCall)
                b.AppendFormat("Radio Group: {0}, ", GroupId);

            return b.ToString();
        }
    }
}
