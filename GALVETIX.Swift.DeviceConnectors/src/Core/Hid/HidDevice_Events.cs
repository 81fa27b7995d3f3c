/*
 * Declares two event delegate signatures, each taking a sender object and a typed argument object.
 */
using Microsoft.Win32.SafeHandles;

namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
	internal delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
	internal delegate void DataSendEventHandler(object sender, DataSendEventArgs args);
}
