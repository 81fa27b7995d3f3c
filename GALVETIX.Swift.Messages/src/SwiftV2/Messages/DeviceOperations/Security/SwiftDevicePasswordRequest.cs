using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperations.Security
{
  /// <summary>
  /// Unlocks the device with its password. Payload: the password (ASCII, zero-terminated), then the 4-byte value given with it.
  /// </summary>
  public class SwiftDevicePasswordRequest : SwiftDeviceOperationRequest
  {
    public SwiftDevicePasswordRequest(string password, uint value) : base(SwiftOpcodes.UnlockDevice)
    {
      Password = password;
      Value = value;
    }

    public string Password { get; }

    public uint Value { get; }

    protected override void RenderParameters(Stream stream)
    {
      byte[] passwordBytes = Encoding.ASCII.GetBytes(Password);
      stream.Write(passwordBytes, 0, passwordBytes.Length);
      stream.WriteByte(0);
      SwiftFormatter.WriteBeUInt32(stream, Value);
    }
  }
}
