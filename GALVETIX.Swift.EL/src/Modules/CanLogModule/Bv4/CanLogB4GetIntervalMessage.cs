/*
 * Builds the interval frame that send_interval sends from its start handler. GetTxBuffer writes
 * Header, the opcode as little-endian 16 bits, a length byte of 2 and the two-byte little-endian
 * payload 291. It then appends a CRC8 over those six bytes as the seventh byte.
 */
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using System.IO;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    public class CanLogB4GetIntervalMessage : CanLogB4CommandMessage
    {
        public CanLogB4GetIntervalMessage()
            : base(CanLogV4Opcodes.SetInterval)
        {
        }

        internal SwiftElTxBuffer GetTxBuffer()
        {
            using (var stream = new MemoryStream())
            {
                stream.WriteByte(Header);
                SwiftFormatter.WriteLeUInt16(stream, (ushort)Opcode);
                stream.WriteByte(2);
                SwiftFormatter.WriteLeUInt16(stream, 291);

                var data = stream.ToArray();
                var crc = CanLogB4CommandMessage.Crc8(data, 0, data.Length);
                
                // Capacity is one more than data so the CRC byte fits.
                SwiftElTxBuffer buffer = new SwiftElTxBuffer(data, (ushort)(data.Length + 1));
                buffer.WriteStream((byte) crc);

                return buffer;
            }
        }
    }
}
