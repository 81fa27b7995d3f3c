using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios.EventLogic
{
  /// <summary>
  /// Erases the event logic configuration before it is written; payload: the first configuration block.
  /// </summary>
  public class SwiftDeviceEraseWriteGeoCfgRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceEraseWriteGeoCfgRequest(byte[] block) : base(SwiftOpcodes.EraseGeoCfg)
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
