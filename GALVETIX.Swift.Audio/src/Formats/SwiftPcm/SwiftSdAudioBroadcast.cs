namespace GALVETIX.Swift.Audio.Formats.SwiftPcm
{
    using System;
    using System.IO;
    using System.Net;
    using System.Text;
    using GALVETIX.Swift.Audio.Calls;
    using GALVETIX.Swift.Backbone;

    public class SwiftSdAudioBroadcast
    {
        /// <summary>
        /// Ip address unique to a specific call.
        /// </summary>
        public readonly IPAddress IpAddress = IPAddress.None;

        /// <summary>
        /// Gets the device id.
        /// </summary>
        public int DeviceId { get; } = -1;

        /// <summary>
        /// Gets the group call id.
        /// </summary>
        public int GroupId { get; } = -1;

        /// <summary>
        /// Gets the phone number.
        /// </summary>
        public string PhoneNumber { get; } = string.Empty;

        /// <summary>
        /// Gets the Select5 id.
        /// </summary>
        public string Select5 { get; } = string.Empty;

        /// <summary>
        /// Reads the entry at <paramref name="offset"/> of an index file and moves the offset past it.
        /// </summary>
        public SwiftSdAudioBroadcast(byte[] data, ref int offset) : this(new MemoryStream(data, offset, data.Length - offset, false), ref offset)
        {
        }

        private SwiftSdAudioBroadcast(MemoryStream stream, ref int offset) : this(stream)
        {
            offset += (int)stream.Position;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwiftSdAudioBroadcast" /> class.
        /// </summary>
        ///****************************************************************************
        public SwiftSdAudioBroadcast(Stream stream)
        {
            //
            // Parse Tick
            //
            TickNumber = SwiftFormatter.ReadLeUInt32(stream);

            //
            // Parse Reserved(s)
            //
            stream.ReadByte();
            // These two bytes are read and discarded so the fields that follow line up.
            stream.ReadByte();

            //
            // Parse CallType
            //
            CallType = (CallControlTypes) (byte) stream.ReadByte();

            //
            // Parse CallState
            //
            CallState = (CallControlStates) (byte) stream.ReadByte();

            //
            // Parse AddressTypes
            //
            AddressType = (XcmpAddressTypes) (byte) stream.ReadByte();

            //
            // Parse AddressLength
            //
            int addressLength = stream.ReadByte();

            //
            // Parse Address
            //
            switch (AddressType)
            {
                // The address width depends on the address type. Types with no case here read
                // nothing, so whatever follows is read from the current position.
                case XcmpAddressTypes.MdcId:
                    DeviceId = SwiftFormatter.ReadBeUInt16(stream);
                    break;

                case XcmpAddressTypes.MototrboId:
                    DeviceId = (int) SwiftFormatter.ReadBeUInt24(stream);
                    break;

                case XcmpAddressTypes.IpV4Address:
                {
                    uint ip = SwiftFormatter.ReadBeUInt32(stream);
                    // The 32-bit value is converted to network byte order before it is
                    // passed to IPAddress.
                    IpAddress = new IPAddress((uint) IPAddress.HostToNetworkOrder((int) ip));
                }
                    break;

                case XcmpAddressTypes.PhoneNumber:
                {
                    byte[] phoneBuffer = new byte[addressLength];
                    // Read may return fewer bytes than asked; the helper is still given the full
                    // addressLength. The buffer is sized by the length byte from the stream, which
                    // is at most 255.
                    stream.Read(phoneBuffer, 0, addressLength);
                    PhoneNumber = MotoRALNENEXHelper.ReadPhoneNumber(phoneBuffer, 0, addressLength);
                }
                    break;

                case XcmpAddressTypes.Select5:
                {
                    byte[] phoneBuffer = new byte[addressLength];
                    stream.Read(phoneBuffer, 0, addressLength);
                    Select5 = MotoRALNENEXHelper.ReadSelect5(phoneBuffer, 0, addressLength);
                }
                    break;
            }

            //
            // Parse Reserved
            //
            SwiftFormatter.ReadBeUInt16(stream);

            //
            // Parse Group Id
            //
            if (CallType == CallControlTypes.GroupCall)
            {
                // A group call record has one more byte ahead of a 24-bit group id; other call
                // types end after the 16-bit field read above.
                stream.ReadByte();
                GroupId = (int) SwiftFormatter.ReadBeUInt24(stream);
            }
        }

        /// <summary>
        /// Gets the call control type.
        /// </summary>
        ///****************************************************************************
        public CallControlTypes CallType { get; }

        /// <summary>
        /// Gets the call control states.
        /// </summary>
        ///****************************************************************************
        public CallControlStates CallState { get; }

        /// <summary>
        /// Gets the XCMP address types.
        /// </summary>
        ///****************************************************************************
        public XcmpAddressTypes AddressType { get; }

        /// <summary>
        /// Gets the TickNumber.
        /// </summary>
        ///****************************************************************************
        public uint TickNumber { get; }

        /// <summary>
        /// Gets the actual caller id.
        /// </summary>
        /// <value>
        /// The actual caller id.
        /// </value>
        ///****************************************************************************
        public object ActualCallerId
        {
            get
            {
                // Types without a value of their own, such as Local, QuikCallIi and
                // AccessCode, throw here, while ToString just leaves the address out for
                // them.
                switch (AddressType)
                {
                    case XcmpAddressTypes.MdcId:
                    case XcmpAddressTypes.MototrboId:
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

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        ///****************************************************************************
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tick is shown as eight hex digits so it matches the folder and file names built
            // by SwiftSdAudioCall.
            sb.AppendFormat("[{0:X8}] {1} {2}, ", TickNumber, CallType, CallState);

            switch (AddressType)
            {
                case XcmpAddressTypes.MdcId:
                case XcmpAddressTypes.MototrboId:
                    sb.AppendFormat("Radio Id: {0}, ", DeviceId);
                    break;

                case XcmpAddressTypes.IpV4Address:
                    sb.AppendFormat("Ip: {0}, ", IpAddress);
                    break;

                case XcmpAddressTypes.PhoneNumber:
                    sb.AppendFormat("Phone Number: {0}, ", PhoneNumber);
                    break;

                case XcmpAddressTypes.Select5:
                    sb.AppendFormat("Select5 Id: {0}, ", Select5);
                    break;
            }

            if (CallType == CallControlTypes.GroupCall)
            {
                sb.AppendFormat("Radio Group: {0}, ", GroupId);
            }

            return sb.ToString();
        }
    }
}
