using System;

namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
	/// <summary>
	/// Event data for a received HID packet; both properties are set only in the constructor.
	/// </summary>
	class DataRecievedEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the data recieved
		/// </summary>
		public byte[] Data { get; }
		/// <summary>
		/// Gets the hid type of the data packet
		/// </summary>
		public DataType HidDataType { get; }

		public DataRecievedEventArgs(byte[] data, DataType type)
		{
			Data = data;
			HidDataType = type;
		}
	}
}
