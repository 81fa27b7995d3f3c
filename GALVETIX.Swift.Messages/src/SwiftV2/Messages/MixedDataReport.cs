using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Messages.Swift.Data;
using GALVETIX.Swift.Proto;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// Base of the Swift V2 mixed data reports (message types MIXEDDATA_REPORT_REVERT and
  /// MIXEDDATA_REPORT_NOREVERT). The low nibble of byte 0 gives the version of the report body,
  /// which after the 3-byte header starts with the flag byte: time valid (0x80), events (0x40),
  /// GPS (0x20) and the GPS elements in the low nibble. Each version's subclass fills ListData.
  /// </summary>
  public abstract class MixedDataReport : SwiftMessage
  {
    protected MixedDataReport(byte[] data) : base(data)
    {
      Version = (byte)(data[0] & 0x0F);
    }

    /// <summary>
    /// Version of the report body, from the low nibble of byte 0.
    /// </summary>
    public byte Version { get; }

    public GPSElements GpsElements { get; protected set; }

    public bool TimeIsValidly { get; protected set; }

    public List<MixedData> ListData { get; } = new List<MixedData>();

    /// <summary>
    /// Picks the report class by the body version; a version with no class gives an unknown
    /// report.
    /// </summary>
    public static SwiftMessage CreateMessage(byte[] data)
    {
      switch (data[0] & 0x0F)
      {
        case 4:
          return new MixedDataReportV4(data);
        case 5:
          return new MixedDataReportV5(data);
        default:
          return new SwiftUnknownReport(data, string.Format("Mixed data report version {0} cannot be handled.", data[0] & 0x0F));
      }
    }

    protected override void DumpAppend(StringBuilder sb)
    {
      base.DumpAppend(sb);
      sb.AppendLine("Version: " + Version);
      sb.AppendLine("GpsElements: " + GpsElements);
      sb.AppendLine("TimeIsValidly: " + TimeIsValidly);
      foreach (MixedData item in ListData)
        sb.AppendLine(item.ToString());
    }
  }
}
