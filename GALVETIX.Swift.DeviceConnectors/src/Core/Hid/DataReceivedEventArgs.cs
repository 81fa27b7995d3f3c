/*
 * Carries a received HID report buffer and its data type as read-only event arguments.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
	using System;

	internal class DataReceivedEventArgs : EventArgs
	{
		public byte[] Data { get; }
		public DataType HidDataType { get; }

		public DataReceivedEventArgs(byte[] data, DataType type)
		{
			Data = data;
			HidDataType = type;
		}
	}
}
