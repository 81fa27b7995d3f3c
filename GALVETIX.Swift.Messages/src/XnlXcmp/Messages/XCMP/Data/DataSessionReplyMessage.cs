using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    /// <summary>
    /// Reply to a data session request (Datarep): after the result code, the function answered
    /// and the session id the radio gives it.
    /// </summary>
    public class DataSessionReplyMessage : XcmpReplyMessage
    {
        public DataSessionReplyMessage(byte[] data) : base(data)
        {
            if (ResultCode == XcmpResultCode.Success && data.Length > 18)
            {
                Function = (DataFunction)data[17];
                SessionId = data[18];
            }
        }

        public DataFunction Function { get; }

        public byte SessionId { get; }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Function: " + Function);
            sb.AppendLine("SessionId: " + SessionId);
            return sb.ToString();
        }
    }
}
