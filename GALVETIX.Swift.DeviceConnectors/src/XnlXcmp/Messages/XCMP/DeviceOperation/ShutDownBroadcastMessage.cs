/*
 * Builds and parses the broadcast announcing a shutdown, carrying the operation and a reason.
 * Outgoing messages always render both bytes, while incoming ones may lack the reason byte.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceOperation
{
  public class ShutDownBroadcastMessage : XcmpMessage
  {
    #region Public Properties

    public ShutDownOperations ShutDownOperation { get; set; }

    public ShutDownReasons ShutDownReason { get; set; }

    #endregion

    public ShutDownBroadcastMessage() : base(XcmpOperations.Shutdown_Broadcast,
                                             XnlProtocolTypesExtended.Primary)
    {
      ShutDownOperation      = ShutDownOperations.ShutDown;
      ShutDownReason         = ShutDownReasons.NotSpecified;

    }

    public ShutDownBroadcastMessage(byte[] data) : base(data)
    {
      ShutDownOperation      = (ShutDownOperations)data[16];
      // A message of only 17 bytes has no reason byte, and ShutDownReason then keeps the enum's
      // default value, since NotSpecified is assigned only by the parameterless constructor.
      if (data.Length>17)
      {
        ShutDownReason = (ShutDownReasons) data[17];
      }
    }

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte) ShutDownOperation);
      stream.WriteByte((byte) ShutDownReason);
    }

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("Operation: " +ShutDownOperation);
      sb.AppendLine("Reason: " + ShutDownReason);
      return sb.ToString();
    }
  }
}
