using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Data
{
    /// <summary>
    /// Reply to a forward data request (Fdrep): after the result code, the function answered.
    /// </summary>
    public class ForwardDataReplyMessage : XcmpReplyMessage
    {
        public ForwardDataReplyMessage(byte[] data) : base(data)
        {
            if (data.Length > 17)
                Function = (ForwardFunctions)data[17];
        }

        public ForwardFunctions Function { get; }

        public override string Dump()
        {
            var sb = new StringBuilder(base.Dump());
            sb.AppendLine("Function: " + Function);
            return sb.ToString();
        }
    }
}
