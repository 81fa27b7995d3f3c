using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents the shutdown broadcast transmission support
	/// </summary>
	public class ShutDownBroadcastMessage : XcmpMessage
	{
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ShutDownBroadcastMessage() : base(XcmpOperations.Shutdwnbrdcst, XnlProtocolTypes.Xcmp)
		{
			// By default, the broadcast is a shutdown with no specified reason.
			ShutDownOperation = ShutDownOperations.ShutDown;
			this.ShutDownReason = ShutDownReasons.NotSpecified;
		}
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ShutDownBroadcastMessage(byte[] data) : base(data)
		{
			this.ShutDownOperation = (ShutDownOperations)data[16];

			// Shorter data leaves ShutDownReason at its enum default, not at NotSpecified.
			if (data.Length > 17) //RSM bug
				this.ShutDownReason = (ShutDownReasons)data[17];
		}

		/// <summary>
		/// Gets and sets the ShutDownOperation
		/// </summary>
		public ShutDownOperations ShutDownOperation { get; set; }

		/// <summary>
		/// Gets and sets the ShutDownReason
		/// </summary>
		public ShutDownReasons ShutDownReason { get; set; }

		/// <summary>
		/// Renders the content parameters into the serialized 
		/// message to be transmitted.
		/// </summary>
		/// <param name="stream">Stream where data is to be written.</param>
		protected override void RenderParameters(Stream stream)
		{
			base.RenderParameters(stream);
			stream.WriteByte((byte)ShutDownOperation);
			// The broadcast always writes a reason byte. The request writes one only for ShutDown.
			stream.WriteByte((byte)ShutDownReason);
		}
		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			StringBuilder x = new StringBuilder();

			x.Append(base.Dump());

			x.AppendLine("Operation: " + ShutDownOperation);
			x.AppendLine("Reason: " + ShutDownReason);

			return x.ToString();
		}
	}
}
