using System.IO;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// Asks the device to send the payload back (transport echo test). Payload: the bytes to echo;
  /// the reply carries them as its payload.
  /// </summary>
  public class SwiftDeviceEchoRequest : SwiftDeviceOperationRequest
  {
    public SwiftDeviceEchoRequest(byte[] data) : base(SwiftOpcodes.TransportEchoTest)
    {
      Data = data;
    }

    public byte[] Data { get; }

    protected override void RenderParameters(Stream stream)
    {
      stream.Write(Data, 0, Data.Length);
    }
  }
}
