/*
 * Parses a call control broadcast from byte 16: call type, call state, address type and address
 * length bytes, then an address decoded by its type. A 16-bit field follows and is passed over,
 * and for group calls a group id comes last. Only the property for the given address type is
 * filled, and Dump prints just that one.
 */
using System.Net;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
	public class CallControlBroadcastMessage : XcmpMessage
	{
		public CallControlBroadcastMessage(byte[] data)
			: base(data)
		{
			int offset = 16;
			// Starting at IPAddress.None means non-IP addresses never leave IpAddress null.
			IpAddress = IPAddress.None;
			CallType = (CallControlTypes)data[offset++];
			CallState = (CallControlStates)data[offset++];
			AddressType = (XcmpAddressTypes)data[offset++];
			var addressDataLength = data[offset++];
			// An address type not listed here does not move the offset, so the following fields
			// are read from just after the length byte.
			switch (AddressType)
			{
				case XcmpAddressTypes.MdcId:
					DeviceId = SwiftFormatter.ReadBeUInt16(data, ref offset);
					break;
				case XcmpAddressTypes.MototrboId:
					// MOTOTRBO ids take three bytes.
					DeviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
					break;
				case XcmpAddressTypes.IpV4Address:
					var ipAddress = SwiftFormatter.ReadBeUInt32(data, ref offset);
					// The most significant byte comes first, so 0xC0A80001 becomes 192.168.0.1.
					IpAddress = new IPAddress(new[] { (byte)(ipAddress >> 24), (byte)(ipAddress >> 16), (byte)(ipAddress >> 8), (byte)ipAddress });
					break;
				case XcmpAddressTypes.PhoneNumber:
					PhoneNumber = MotoRALNENEXHelper.ReadPhoneNumber(data, offset, addressDataLength);
					// The helper takes the offset by value, so the offset is moved forward here by
					// the length byte.
					offset += (int) addressDataLength;
					break;
				case XcmpAddressTypes.Select5:
					Select5 = MotoRALNENEXHelper.ReadSelect5(data, offset, addressDataLength);
					offset += (int)addressDataLength;
					break;
			}

			// The value is discarded, and the call only moves the offset past two bytes.
			SwiftFormatter.ReadBeUInt16(data, ref offset);
			if (CallType == CallControlTypes.GroupCall)
			{
				// One byte is passed over before the 24-bit group id. For a MOTOTRBO address the
				// skipped byte is 25 and the id is read from bytes 26 to 28.
				offset++;
				GroupId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
			}
		}

		public CallControlTypes CallType
		{
			get;
			set;
		}

		public CallControlStates CallState
		{
			get;
			set;
		}

		public XcmpAddressTypes AddressType
		{
			get;
			set;
		}

		public int DeviceId
		{
			get;
			set;
		}

		public string PhoneNumber{get; set;} = string.Empty;

		public string Select5
		{
			get;
			set;
		}

		public IPAddress IpAddress
		{
			get;
			set;
		}

		public int GroupId
		{
			get;
			set;
		}

		public override string Dump()
		{
			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("CallType: " + CallType);
			sb.AppendLine("CallState: " + CallState);
			sb.AppendLine("AddressType: " + AddressType);
			switch(AddressType)
			{
				case XcmpAddressTypes.MototrboId:
					sb.AppendLine("RadioID: " + DeviceId);
					break;
				case XcmpAddressTypes.MdcId:
					// MDC ids are printed as four hex digits.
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
			if(CallType == CallControlTypes.GroupCall)
			{
				sb.AppendLine("GroupID: " + GroupId);
			}

			return sb.ToString();
		}

	}

}
