using System.IO;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.NSCP.DeviceDiscovery
{
    /// <summary>
    /// Reads or sets a gateway-wide parameter. Parameters: function (1 byte), field (1 byte), value
    /// (2 bytes, big-endian).
    /// </summary>
    public class DeviceWideParameterRequestMessage : NscpMessage
    {
        public DeviceWideParameterRequestMessage() : base(NscpOperations.DeviceWideParameterRequest)
        {
        }

        public WideParameterFunctions Function { get; set; }

        public WideParameterFields Field { get; set; }

        public ushort Value { get; set; }

        protected override void RenderParameters(Stream stream)
        {
            stream.WriteByte((byte)Function);
            stream.WriteByte((byte)Field);
            stream.WriteBeUInt16(Value);
        }
    }
}
