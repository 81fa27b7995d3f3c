using System.IO;
using GALVETIX.Swift.Messages.Mototrbo.Location;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages
{
  /// <summary>
  /// A GPS point handed to a device in emulation mode (EmulationGpsPoint), sent without waiting
  /// for a reply. Payload: the flag byte, then the rendered location report.
  /// </summary>
  public class SwiftDeviceGpsEmulationMessage : SwiftDeviceOperationRequest
  {
    public SwiftDeviceGpsEmulationMessage(TriggeredLocationReportNoConst report, bool flag)
      : base(SwiftOpcodes.EmulationGpsPoint, false)
    {
      Report = report;
      Flag = flag;
    }

    public TriggeredLocationReportNoConst Report { get; }

    public bool Flag { get; }

    protected override void RenderParameters(Stream stream)
    {
      stream.WriteByte((byte)(Flag ? 1 : 0));
      byte[] report = Report.Render();
      stream.Write(report, 0, report.Length);
    }
  }
}
