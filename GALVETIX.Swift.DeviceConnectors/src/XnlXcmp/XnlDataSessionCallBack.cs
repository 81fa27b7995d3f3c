/*
 * Internal callback that receives a session id byte and the data bytes for that session.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
    internal delegate void DataSessionCallBack(byte sessionId, byte[] dataBytes);
}
