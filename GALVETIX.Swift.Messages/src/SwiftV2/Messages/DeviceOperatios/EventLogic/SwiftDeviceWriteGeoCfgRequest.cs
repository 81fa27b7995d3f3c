using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Writes one block of the event logic configuration (payload: the block).
  /// </summary>
  public class SwiftDeviceWriteGeoCfgRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceWriteGeoCfgRequest(byte[] block) : base(SwiftOpcodes.WriteGeoCfg)
    {
      Block = block;
    }

    public byte[] Block { get; }

    protected override void RenderParameters(Stream stream)
    {
      stream.Write(Block, 0, Block.Length);
    }
  }
}
