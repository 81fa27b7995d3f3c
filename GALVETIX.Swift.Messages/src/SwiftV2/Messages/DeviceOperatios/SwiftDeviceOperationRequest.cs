namespace GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios
{
  /// <summary>
  /// A device operation request (message type MIXEDDATA_REQUEST); the frame is described on
  /// SwiftDeviceOperationMessage.
  /// </summary>
  public class SwiftDeviceOperationRequest : SwiftDeviceOperationMessage
  {
    public SwiftDeviceOperationRequest(SwiftOpcodes opcode) : this(opcode, true)
    {
    }

    /// <summary>
    /// A request that the device does not answer (a point sent while emulating) is built with
    /// replyExpected false.
    /// </summary>
    public SwiftDeviceOperationRequest(SwiftOpcodes opcode, bool replyExpected)
      : base(SwiftMessageTypes.MIXEDDATA_REQUEST, opcode)
    {
      ReplyExpected = replyExpected;
    }

    public bool ReplyExpected { get; }
  }
}
