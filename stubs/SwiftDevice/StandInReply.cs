// STAND-IN (part of the Swift device stand-in, see SwiftDeviceStandIn.cs): a device operation
// reply as the device sends it, rendered by 016's SwiftDeviceOperationMessage (type, CRC16,
// opcode, request id, payload).
using System.IO;
using GALVETIX.Swift.Messages.SwiftV2;
using GALVETIX.Swift.Messages.SwiftV2.Messages;
using GALVETIX.Swift.Messages.SwiftV2.Messages.DeviceOperatios;

namespace Stubs.SwiftDevice
{
    internal sealed class StandInReply : SwiftDeviceOperationMessage
    {
        public StandInReply(SwiftOpcodes opcode, int requestId, byte[] payload)
            : base(SwiftMessageTypes.MIXEDDATA_REPLY, opcode)
        {
            MessageId = requestId;
            Payload = payload;
        }

        protected override void RenderParameters(Stream stream)
        {
            stream.Write(Payload, 0, Payload.Length);
        }
    }
}
