/*
 * Builds the transmit frame for the SetInterval opcode. The frame holds a leading 0xC7 byte, the
 * opcode, a length byte, a 0x16 field and the interval as a 32-bit little-endian value, and a CRC8
 * over all of these is appended as the last byte.
 */
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    using EL.Extensions;
    using GALVETIX.Swift.Backbone;
    using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
    using System.IO;
    public class CanLogB4SetIntervalMessage : CanLogB4CommandMessage
    {

        #region Public Properties

        /// <summary>
        /// Only 0-255 fits, but it is written as a 32-bit field whose upper three bytes are
        /// therefore zero.
        /// </summary>
        public byte Interval { get; set; }

        #endregion Public Properties

        #region Public Constructors

        public CanLogB4SetIntervalMessage()
            : base(CanLogV4Opcodes.SetInterval)
        {
            //nothing
        }

        #endregion Public Constructors

        #region Internal Methods

        internal SwiftElTxBuffer GetTxBuffer()
        {
            using (var ms = new MemoryStream())
            {
                ms.WriteByte(0xC7);
                SwiftFormatter.WriteLeUInt16(ms, (ushort)Opcode);
                // The length byte is 6, which is the 2-byte field after it plus the 4-byte value.
                ms.WriteByte(sizeof(uint) + 2);
                SwiftFormatter.WriteLeUInt16(ms, 0x16);
                SwiftFormatter.WriteLeUInt32(ms, Interval);



                // The checksum covers all 10 bytes written so far. The buffer is sized
                // buffer.Length + 1, so the 11-byte frame ends with the CRC.
                var buffer = ms.ToArray();
                var crc = Crc8(buffer, 0, buffer.Length);

                var tx = new SwiftElTxBuffer(buffer, (ushort)(buffer.Length + 1));
                tx.WriteStream((byte)crc);

                return tx;
            }
        }

        #endregion Internal Methods
    }
}
