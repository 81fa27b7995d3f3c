using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// The device's refusal of a request: opcode Error (0), the request id of the refused request,
  /// and the error code in the first payload byte.
  /// </summary>
  public class SwiftDeviceOperationErrorReply : SwiftDeviceOperationReply
  {
    /// <summary>
    /// Error codes the clients act on.
    /// </summary>
    public enum ErrorCodes : byte
    {
      Unknown = 0,
      FileNotFound = 1
    }

    public SwiftDeviceOperationErrorReply(byte[] data) : base(data)
    {
      if (Payload.Length > 0)
        ErrorCode = (ErrorCodes)Payload[0];
    }

    public ErrorCodes ErrorCode { get; }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("ErrorCode: " + ErrorCode);
    }
  }
}
