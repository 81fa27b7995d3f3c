namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement
{
	/// <summary>
	/// The message type sent back to the requester after it requests
	/// some form of device management operations.
	/// </summary>
	public class DeviceManagementReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public DeviceManagementReplyMessage(byte[] data)
			: base(data)
		{
			// The fields are read whatever the result code, at bytes 17–20. Data shorter than 21
			// bytes leaves them at their defaults.
			if (data.Length < 21)
			{
				return;
			}

			Function = (DeviceManagementFunctions)data[17];
			DeviceType = (XnlDeviceTypes)data[18];
			DeviceId = data[19];
			DeviceState = (DeviceStates)data[20];
		}

		/// <summary>
		/// Gets the function
		/// </summary>
		public DeviceManagementFunctions Function { get; }

		/// <summary>
		/// Gets the device type.
		/// </summary>
		public XnlDeviceTypes DeviceType { get; }

		/// <summary>
		/// Gets the device ID.
		/// </summary>
		public ushort DeviceId { get; }

		/// <summary>
		/// Gets the device state.
		/// </summary>
		public DeviceStates DeviceState { get; }
	}
}
