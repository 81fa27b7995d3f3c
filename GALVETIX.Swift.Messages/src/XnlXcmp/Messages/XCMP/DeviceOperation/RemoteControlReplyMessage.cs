using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// The message type sent back to the requester after it requests
	/// some form of remote control operation.
	/// </summary>

	public class RemoteControlReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Gets the DoStatusRequest
		/// </summary>
		public RemoteControlStatus ControlStatus { get; } 

		/// <summary>
		/// Gets the DoFeatureRequest
		/// </summary>
		public RemoteControlFeatures ControlFeature { get; } 

		/// <summary>
		/// Gets the DoOperationRequest
		/// </summary>
		public RemoteControlOperations ControlOperation { get; } 

		/// <summary>
		/// Gets the device ID
		/// </summary>
		public int DeviceId { get;  } 

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public RemoteControlReplyMessage(byte[] data)
			: base(data)
		{
			// Status, feature, operation and device ID are parsed only for Ok replies.
			if (ResultCode == XcmpResultCode.Success)
			{
				ControlStatus = (RemoteControlStatus)data[17];
				ControlFeature = (RemoteControlFeatures)data[18];
				ControlOperation = (RemoteControlOperations)data[19];
				var addressType = (XcmpAddressTypes)data[20];

				// Byte 21 is skipped, and the address value starts at byte 22.
				int offset = 22;

				switch (addressType)
				{
					case XcmpAddressTypes.Local:
						DeviceId = 0;
						break;
					case XcmpAddressTypes.MototrboId:
						DeviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
						break;
					case XcmpAddressTypes.IpV4Address:
						DeviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref offset);
						break;
					default:
						// Unknown address types leave DeviceId at 0.
						break;
				}
			}
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success)
				return base.Dump();

			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("ControlStatus: " + ControlStatus);
			x.AppendLine("ControlFeature: " + ControlFeature);
			x.AppendLine("ControlOperation: " + ControlOperation);
			x.AppendLine("DeviceId: " + DeviceId);

			return x.ToString();
		}
	}
}
