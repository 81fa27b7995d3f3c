/*
 * Builds and parses the request that asks a radio to shut down or to perform another shutdown
 * operation. The reason byte is written only with the ShutDown operation and is read only then.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ShutDownRequestMessage : XcmpMessage
  {
    #region Public Properties

    public ShutDownOperations ShutDownOperation { get; set; }

    public ShutDownReasons ShutDownReason { get; set; }

    #endregion

    public ShutDownRequestMessage() : base(XcmpOperations.Shutdown_Request, XnlProtocolTypesExtended.Primary)
    {
      ShutDownOperation = ShutDownOperations.ShutDown;
      ShutDownReason    = ShutDownReasons.NotSpecified;
    }

    public ShutDownRequestMessage(byte[] data):base(data)
    {
      ShutDownOperation = (ShutDownOperations) data[16];
      // Other operations, or a message without byte 17, leave ShutDownReason at the enum default.
      if (ShutDownOperation == ShutDownOperations.ShutDown && data.Length > 17)
      {
        ShutDownReason = (ShutDownReasons) data[17];
      }
    }

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte) ShutDownOperation);
      if (ShutDownOperation == ShutDownOperations.ShutDown)
      {
        stream.WriteByte((byte) ShutDownReason);
      }
    }

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("Operation: " + ShutDownOperation);
      // The reason is printed even when the operation did not carry one.
      sb.AppendLine("Reason: " + ShutDownReason);
      return sb.ToString();
    }
  }
}
