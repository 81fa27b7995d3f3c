/*
 * Parses a call control reply. On success, byte 17 gives the call function, and only for Query
 * does byte 18 give the call state. Otherwise CallState keeps its default value, which Dump still
 * prints for successful replies.
 */
using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Signaling
{
	public class CallControlReplyMessage : XcmpReplyMessage
	{
		public CallControlReplyMessage(byte[] data)
			: base(data)
		{
			if (ResultCode == XcmpResultCode.Success) {
				CallFunction = (CallControlFunctions)data[17];
				if(CallFunction == CallControlFunctions.Query)
				{
					// Only a Query reply carries a state byte.
					CallState = (CallControlStates)data[18];
				}
			}
		}

		public CallControlFunctions CallFunction { get; private set; }

		public CallControlStates CallState { get; private set; }

		public override string Dump()
		{
			if (ResultCode != XcmpResultCode.Success) return base.Dump();

			var sb = new StringBuilder();
			sb.Append(base.Dump());
			sb.AppendLine("CallFunction: " + CallFunction);
			sb.AppendLine("CallState: " + CallState);

			return sb.ToString();
		}
	}
}
