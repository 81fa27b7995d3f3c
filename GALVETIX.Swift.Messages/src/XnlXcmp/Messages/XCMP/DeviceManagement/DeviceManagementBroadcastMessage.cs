namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement
{
	/// <summary>
	/// Represents the device management broadcast message.
	/// </summary>
	public class DeviceManagementBroadcastMessage : XcmpMessage
	{
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public DeviceManagementBroadcastMessage(byte[] data) : base(data)
		{
			// Byte 16 is not read. The four fields are at bytes 17–20, and DeviceId is a single
			// byte widened to ushort.
			Function = (DeviceManagementFunctions) data[17];
			DeviceType = (XnlDeviceTypes) data[18];
			DeviceId = data[19];
			DeviceState = (DeviceStates) data[20];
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
		public ushort DeviceId{ get; }

		/// <summary>
		/// Gets the device state.
		/// </summary>
		public DeviceStates DeviceState { get; }
	}
}
