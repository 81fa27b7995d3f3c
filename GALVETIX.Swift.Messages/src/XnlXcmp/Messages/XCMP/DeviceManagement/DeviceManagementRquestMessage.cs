namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceManagement
{
	/// <summary>
	/// The message type the client uses to make device mangagement 
	/// operation requests.
	/// </summary>
	public class DeviceManagementRquestMessage : XcmpMessage
	{
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		/// <param name="deviceId">The ID of the device.</param>
		public DeviceManagementRquestMessage(byte[] data, ushort deviceId) : base(data)
		{
			// This constructor sets only DeviceId, so Function keeps its enum default.
			DeviceId = deviceId;
		}

		/// <summary>
		/// Constructs a new, defult message.
		/// </summary>
		/// <param name="function">The device management function to request.</param>
		/// <param name="deviceId">The ID of the device.</param>
		public DeviceManagementRquestMessage(DeviceManagementFunctions function, ushort deviceId) : base(XcmpOperations.Devmgmtreq, XnlProtocolTypes.Xcmp)
		{
			Function = function;
			DeviceId = deviceId;
		}

		/// <summary>
		/// Gets the function
		/// </summary>
		public DeviceManagementFunctions Function { get; }

		/// <summary>
		/// Gets the device type.
		/// </summary>
		public XnlDeviceTypes DeviceType => XnlDeviceTypes.OptionBoard; 

		/// <summary>
		/// Gets the device ID.
		/// </summary> 
		public ushort DeviceId { get; }

		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(System.IO.Stream stream)
		{
			// This method does not call base.RenderParameters. It writes exactly three bytes.
			stream.WriteByte((byte) Function);
			stream.WriteByte((byte)DeviceType);
			// Only the low byte of DeviceId is sent. For example, 300 goes out as 44.
			stream.WriteByte((byte)DeviceId);
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			var sb = new System.Text.StringBuilder(base.Dump());

			sb.AppendFormat("Function: {0}\n", Function);
			sb.AppendFormat("DeviceType: {0}\n", DeviceType);
			sb.AppendFormat("DeviceId: {0}\n", DeviceId);

			return sb.ToString();
		}
	}
}
