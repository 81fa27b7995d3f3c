/*
 * Event signature that delivers a received NSCP message together with its sender.
 */
using GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP;

namespace GALVETIX.Swift.DeviceConnectors.Devices.StmF2Core.IpGate
{
    public delegate void NscpMessageReceivedEventHandler(object sender, NscpMessage message);
}
