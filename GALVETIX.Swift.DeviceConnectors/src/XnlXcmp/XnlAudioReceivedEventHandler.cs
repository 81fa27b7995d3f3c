/*
 * Event signature that hands a received XnlMessage and its sender to subscribers.
 */
using GALVETIX.Swift.Messages.XnlXcmp;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    public delegate void XnlAudioReceivedEventHandler(object sender, XnlMessage message);
}
