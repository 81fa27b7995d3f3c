using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// The message type the client uses to make remote control requests.
	/// </summary>
	
	public class RemoteControlRequestMessage : XcmpMessage
	{
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public RemoteControlRequestMessage()
			: base(XcmpOperations.Rrctrlreq, XnlProtocolTypes.Xcmp)
		{
			// By default, the request executes Monitor on the local device.
			ControlFeature = RemoteControlFeatures.Monitor;
			ControlOperation = RemoteControlOperations.ExecuteFeature;
			this.DeviceId = 0;
		}
		 
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public RemoteControlRequestMessage(byte[] data) : base(data)
		{
			ControlFeature = (RemoteControlFeatures) data[16];
			ControlOperation = (RemoteControlOperations) data[17];
			var addressType = (XcmpAddressTypes) data[18];

			// Byte 19 is skipped, and the address value starts at byte 20.
			int offset = 20;

			switch (addressType)
			{
				case XcmpAddressTypes.Local:
					this.DeviceId = 0;
					break;
				case XcmpAddressTypes.MototrboId:
					this.DeviceId = (int)SwiftFormatter.ReadBeUInt24(data, ref offset);
					break;
				case XcmpAddressTypes.IpV4Address:
					this.DeviceId = (int)SwiftFormatter.ReadBeUInt32(data, ref offset);
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Gets and sets the ControlFeature.
		/// </summary>
		public RemoteControlFeatures ControlFeature { get; set; }
		
		/// <summary>
		/// Gets and sets the ControlOperation.
		/// </summary>
		public RemoteControlOperations ControlOperation { get; set; }

		/// <summary>
		/// Gets and sets the DeviceId.
		/// </summary>
		public int DeviceId { get; set; }
		
		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(Stream stream)
		{
			base.RenderParameters(stream);

			stream.WriteByte((byte)ControlFeature);
			stream.WriteByte((byte)ControlOperation);
			// An execute-dekey request always sends a MOTOTRBO-type address of zero, no matter
			// what DeviceId is.
			if (ControlFeature == RemoteControlFeatures.RadioDekey && ControlOperation == RemoteControlOperations.ExecuteFeature)
			{
				stream.WriteByte((byte)XcmpAddressTypes.MototrboId); //mototrbo address
				stream.WriteByte(3); //following data is 3 bytes
				SwiftFormatter.WriteBeUInt24(stream, 0);
			}
			else
			{
				// A DeviceId of 0 selects the local address. Any other ID is sent as 24 bits, so
				// bits above 24 are dropped.
				if (DeviceId == 0)
				{
					stream.WriteByte((byte)XcmpAddressTypes.Local); //local flag
					stream.WriteByte(3); //following data is 3 bytes
					SwiftFormatter.WriteBeUInt24(stream, 0);
				}
				else
				{
					stream.WriteByte((byte)XcmpAddressTypes.MototrboId); //mototrbo address
					stream.WriteByte(3); //following data is 3 bytes
					SwiftFormatter.WriteBeUInt24(stream, (uint)DeviceId);
				}
			}
			// Two zero bytes close the parameter block after the address.
			SwiftFormatter.WriteBeUInt16(stream, 0); 
		}

		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();
			
			x.Append(base.Dump());
			
			x.AppendLine("ControlFeature: " + ControlFeature);
			x.AppendLine("ControlOperation: " + ControlOperation);
			x.AppendLine("DeviceId: " + DeviceId);
			
			return x.ToString();
		}
	}
}
