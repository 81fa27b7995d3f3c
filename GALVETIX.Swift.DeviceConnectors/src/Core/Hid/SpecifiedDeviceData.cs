namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
	/// <summary>
	/// Holds one HID payload together with its data type.
	/// </summary>
	class SpecifiedDeviceData
	{
		/// <summary>
		/// Gets the data associated with this object
		/// </summary>
		public byte[] Data;
		/// <summary>
		/// Gets the Hid data type of the data
		/// </summary>
		public DataType Type;
		public SpecifiedDeviceData(byte[] data, DataType type)
		{
			Data = data;
			Type = type;
		}
	}
}
