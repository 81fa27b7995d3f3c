/*
 * Parses the reply to a shutdown request, reading the operation and, when present, the reason only
 * if the result code is OK.
 */
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ShutDownReplyMessage : XcmpReplyMessage
  {
    #region Public Properties

    public ShutDownOperations ShutDownOperation { get; }

    public ShutDownReasons ShutDownReason { get; }

    #endregion

    public ShutDownReplyMessage(byte[] data) : base(data)
    {
      if (ResultCode == MessageResultCodes.OK)
      {
        ShutDownOperation = (ShutDownOperations) data[17];
        // The reason byte at 18 is optional, and a shorter reply leaves ShutDownReason at the enum
        // default.
        if (data.Length > 18)
        {
          ShutDownReason = (ShutDownReasons) data[18];
        }
      }
    }

    public override string Dump()
    {
      if (ResultCode != MessageResultCodes.OK)
        return base.Dump();
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("Operation: " + ShutDownOperation);
      sb.AppendLine("Reason: " + ShutDownReason);
      return sb.ToString();
    }
  }
}
