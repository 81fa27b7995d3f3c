namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// Mixed report, body version 5: the live reports that a device in GPS emulation sends back
  /// (011's test tool reads TimeIsValidly and ListData, newest record first). No file gives a
  /// layout of its own for this version, so its body is read as version 4's.
  /// </summary>
  public class MixedDataReportV5 : MixedDataReportV4
  {
    public MixedDataReportV5(byte[] data) : base(data)
    {
    }
  }
}
