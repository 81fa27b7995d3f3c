/*
 * Wraps one received byte payload with the interface it came from and the UTC time this object was
 * built. The constructor rejects a null payload or source, and Dump renders the payload, time and
 * source as three text lines.
 */
using System;
using System.Text;

namespace GALVETIX.Swift.DeviceConnectors
{
	public class ConnectorDataRecievedEventArgs
	{
		public DateTime Timestamp { get; private set; }
		public SwiftInterface SourceInterface { get; private set; }
		public byte[] Data { get; private set; }

		public ConnectorDataRecievedEventArgs(byte[] data, SwiftInterface sourceInterface)
		{
		    if (data == null)
		    {
		        throw new ArgumentNullException("data");
		    }

		    if (sourceInterface == null)
		    {
		        throw new ArgumentNullException("sourceInterface");
		    }

		    Timestamp = DateTime.UtcNow;
			SourceInterface = sourceInterface;
			Data = data;
		}

		public string Dump()
		{
			var value = new StringBuilder();
			// BitConverter.ToString writes hyphen-separated hex pairs, so bytes {0x01, 0xAB}
			// appear as "01-AB".
			value.AppendLine(BitConverter.ToString(Data));
			value.AppendLine("Timestamp :" + Timestamp);
			value.AppendLine("Source: " + SourceInterface);

			return value.ToString();
		}
	}
}
