using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents the shut down request operation
	/// </summary>
	public class ShutDownRequestMessage : XcmpMessage
	{
		/// <summary>
		/// Constructs a new, default message.
		/// </summary>
		public ShutDownRequestMessage() : base(XcmpOperations.Shutdwnreq, XnlProtocolTypes.Xcmp)
		{
			ShutDownOperation = ShutDownOperations.ShutDown;
			this.ShutDownReason = ShutDownReasons.NotSpecified;
		}
		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ShutDownRequestMessage(byte[] data) : base(data)
		{
			this.ShutDownOperation = (ShutDownOperations)data[16];
			// A reason is read only for the ShutDown operation, which matches how RenderParameters
			// writes it.
			if (ShutDownOperation == ShutDownOperations.ShutDown && data.Length > 17) //RSM bug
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
			// Operations other than ShutDown send a single parameter byte.
			if(ShutDownOperation == ShutDownOperations.ShutDown)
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
