/*
 * Reads the function, device type, device id and state of a device-management broadcast from fixed
 * bytes 17 to 20 of the raw message.
 */
namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceManagement
{
    public class DeviceManagementBroadcastMessage : XcmpMessage
    {
        public DeviceManagementFunctions Function { get; }
        public XnlDeviceTypes DeviceType { get; }
        public ushort DeviceId { get; }
        public DeviceStates DeviceState { get; }

        public DeviceManagementBroadcastMessage(byte[] data)
            : base(data)
        {
            Function = (DeviceManagementFunctions)data[17];
            DeviceType = (XnlDeviceTypes)data[18];
            // A single byte holds the id, so it ranges from 0 to 255.
            DeviceId = data[19];
            DeviceState = (DeviceStates)data[20];
        }
    }
}
