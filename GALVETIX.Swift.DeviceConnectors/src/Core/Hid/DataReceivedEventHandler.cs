/*
 * Internal callback signature raised with the sender and the received-data arguments.
 */
namespace GALVETIX.Swift.DeviceConnectors.Core.Hid
{
    internal delegate void DataReceivedEventHandler(object sender, DataReceivedEventArgs args);
}
