using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Runs an event logic handler (payload: the handler bytes).
  /// </summary>
  public class SwiftDeviceExecuteGeoCfgRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceExecuteGeoCfgRequest(byte[] handler) : base(SwiftOpcodes.ExecuteGeoCfg)
    {
      Handler = handler;
    }

    public byte[] Handler { get; }

    protected override void RenderParameters(Stream stream)
    {
      // The handler bytes are written raw with no length field. A null array fails only when
      // rendered.
      stream.Write(Handler, 0, Handler.Length);
    }
  }
}
