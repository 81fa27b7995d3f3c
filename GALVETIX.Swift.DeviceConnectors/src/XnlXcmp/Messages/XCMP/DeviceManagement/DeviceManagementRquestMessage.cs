/*
 * Builds an outgoing device-management request for an option board. Its parameters are the
 * function, the device type and the device id, one byte each.
 */
using System.IO;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.DeviceManagement
{
    public class DeviceManagementRquestMessage : XcmpMessage
    {
        /// <summary>
        /// When built from raw data, only the given device id is set and Function keeps its
        /// default.
        /// </summary>
        public DeviceManagementRquestMessage(byte[] data, ushort deviceId)
            : base(data)
        {
            DeviceId = deviceId;
        }

        public DeviceManagementRquestMessage(DeviceManagementFunctions function, ushort deviceId)
            : base(XcmpOperations.DeviceManagnebtRequest, XnlProtocolTypes.XcmpMessage)
        {
            Function = function;
            DeviceId = deviceId;
        }

        public DeviceManagementFunctions Function { get; }
        public XnlDeviceTypes DeviceType => XnlDeviceTypes.OptionBoard;
        public ushort DeviceId { get; }

        protected override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)Function);
            stream.WriteByte((byte)DeviceType);
            // Only the low byte of DeviceId is written, so 0x0105 goes out as 0x05.
            stream.WriteByte((byte)DeviceId);
        }
    }
}
