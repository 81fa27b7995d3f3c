/*
 * Reads the function, device type, device id and state of a device-management reply from the same
 * fixed bytes 17 to 20 as the broadcast.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceManagement
{
    internal class DeviceManagementReplyMessage : XcmpReplyMessage
    {
        public DeviceManagementFunctions Function { get; }
        public XnlDeviceTypes DeviceType { get; }
        public ushort DeviceId { get; }
        public DeviceStates DeviceState { get; }

        public DeviceManagementReplyMessage(byte[] data)
            : base(data)
        {
            Function = (DeviceManagementFunctions)data[17];
            DeviceType = (XnlDeviceTypes)data[18];
            // The id comes from one byte, so its value stays within 0 to 255.
            DeviceId = data[19];
            DeviceState = (DeviceStates)data[20];
        }
    }
}
