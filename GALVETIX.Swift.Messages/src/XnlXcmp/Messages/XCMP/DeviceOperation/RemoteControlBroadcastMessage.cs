using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents the remote control broadcasts sent between devices
	/// </summary>
	public class RemoteControlBroadcastMessage : XcmpMessage
	{
		private RemoteControlResponceStatus m_controlStatus;
		private RemoteControlFeatures m_controlFeature;
		private int m_deviceId;

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public RemoteControlBroadcastMessage(byte[] data) : base(data)
		{
			m_controlFeature = (RemoteControlFeatures) data[16];
			m_controlStatus = (RemoteControlResponceStatus) data[17];
			var addressType = (XcmpAddressTypes) data[18];

			// Parsing starts at byte 20, so byte 19 is skipped. The address value follows it.
			int offset = 20;

			switch (addressType)
			{
				case XcmpAddressTypes.Local:
					m_deviceId = 0;
					break;
				case XcmpAddressTypes.MototrboId:
					// A 24-bit ID read into int is always non-negative.
					m_deviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
					break;
				case XcmpAddressTypes.IpV4Address:
					m_deviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref offset);
					break;
				// Unknown address types leave DeviceId at 0, the same value used for a local
				// address.
				default:
					break;
			}
		}
		
		/// <summary>
		/// Gets the control status
		/// </summary>
		public RemoteControlResponceStatus ControlStatus
		{
			get { return m_controlStatus; }
		}

		/// <summary>
		/// Gets the control feature
		/// </summary>
		public RemoteControlFeatures ControlFeature
		{
			get { return m_controlFeature; }
		}

		/// <summary>
		/// Gets the device ID
		/// </summary>
		public int DeviceId
		{
			get { return m_deviceId; }
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("ControlFeature: " + m_controlFeature);
			x.AppendLine("ControlStatus: " + m_controlStatus);
			x.AppendLine("DeviceId: " + m_deviceId);

			return x.ToString();
		}
	}
}
