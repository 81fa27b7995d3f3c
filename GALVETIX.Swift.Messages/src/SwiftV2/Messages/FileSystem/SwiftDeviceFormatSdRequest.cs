/*
 * Builds the memory card format request, a device operation with the FormatSdCard opcode.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.FileSystem
{
  /// <summary>
  /// Formats the memory card; no payload.
  /// </summary>
  public class SwiftDeviceFormatSdRequest : SwiftDeviceOperationRequest
  {
    /// <summary>
    /// No RenderParameters override, so the payload after the request id is empty.
    /// </summary>
    public SwiftDeviceFormatSdRequest() : base(SwiftOpcodes.FormatSdCard)
    {
    }
  }
}
