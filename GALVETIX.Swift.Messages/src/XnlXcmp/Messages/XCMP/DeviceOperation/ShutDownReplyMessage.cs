using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.DeviceOperation
{
	/// <summary>
	/// Represents the shut down reply operation message.
	/// </summary>
	public class ShutDownReplyMessage : XcmpReplyMessage
	{
		/// <summary>
		/// Gets the ShutDownOperation
		/// </summary>
		public ShutDownOperations ShutDownOperation { get; }

		/// <summary>
		/// Gets the ShutDownReason
		/// </summary>
		public ShutDownReasons ShutDownReason { get; }

		/// <summary>
		/// Constructs a new message out of the specified raw data.
		/// </summary>
		/// <param name="data">Raw data as a type 0 packet data.</param>
		public ShutDownReplyMessage(byte[] data) : base(data)
		{
			// The operation and reason are read only for Ok replies.
			if (ResultCode == XcmpResultCode.Success)
			{
				this.ShutDownOperation = (ShutDownOperations)data[17];

				// Shorter data leaves ShutDownReason at its enum default.
				if (data.Length > 18) //RSM bug
					this.ShutDownReason = (ShutDownReasons)data[18];
			}		
		}
		/// <summary>
		/// Renders the data out for viewing, including protocol specific data.
		/// </summary>
		/// <returns>String containing the data.</returns>
		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success)
				return base.Dump();

			StringBuilder x = new StringBuilder();
			x.Append(base.Dump());
			x.AppendLine("Operation: " + ShutDownOperation);
			x.AppendLine("Reason: " + ShutDownReason);

			return x.ToString();
		}
	}
}
