/*
 * Short-backed XNL message type codes. Requests and replies come in pairs, such as 0x04 and 0x05
 * for the auth key and 0x06 and 0x07 for the connection.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp
{
  public enum XnlMessageTypes : short
  {
    XnlMasterStatusBrdcst = 0x02,
    XnlDeviceMasterQuery = 0x03,
    XnlDeviceAuthKeyRequest = 0x04,
    XnlDeviceAuthKeyReply = 0x05,
    XnlDeviceConnRequest = 0x06,
    XnlDeviceConnReply = 0x07,
    XnlDeviceSysmapRequest = 0x08,
    XnlDeviceSysmapBrdcst = 0x09,
    XnlDataMsg = 0x0B,
    XnlDataMsgAck = 0x0C,
    XnlAudio = 0xFA
  }
}
