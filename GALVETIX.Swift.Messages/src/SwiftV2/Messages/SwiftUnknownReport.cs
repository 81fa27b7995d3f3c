using System.Text;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// A mixed data report whose body version cannot be decoded; it keeps the reason.
  /// </summary>
  public class SwiftUnknownReport : SwiftMessage
  {
    public SwiftUnknownReport(byte[] data, string reason) : base(data)
    {
      Reason = reason;
    }

    public string Reason { get; }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Reason: " + Reason);
    }
  }
}
