/*
 * Builds the transmit frame for the ReadWriteProgram opcode. It has the same layout as the
 * set-interval frame, except that the field after the length is 0x17 and the 32-bit value is the
 * owner's ProgramNumber, and a CRC8 over the preceding bytes is appended.
 */
namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    using EL.Extensions;
    using GALVETIX.Swift.Backbone;
    using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
    using System.IO;
    using EL.Extentions.UserDataManagement;
    public class CanLogB4SetProgramMessage : CanLogB4CommandMessage
    {

        #region Public Constructors

        public CanLogB4SetProgramMessage()
            : base(CanLogV4Opcodes.ReadWriteProgram)
        {
            //nothing
        }

        #endregion Public Constructors

        #region Internal Methods

        internal SwiftElTxBuffer GetTxBuffer(SwiftElGlobalVariable valueReg)
        {
            using (var ms = new MemoryStream())
            {
                ms.WriteByte(0xC7);
                SwiftFormatter.WriteLeUInt16(ms, (ushort)Opcode);
                // The length byte is 6, which is the 2-byte field plus the 4-byte program number
                // that follow.
                ms.WriteByte(sizeof(uint) + 2);
                SwiftFormatter.WriteLeUInt16(ms, 0x17);
                SwiftFormatter.WriteLeUInt32(ms, (uint)Owner.ProgramNumber);



                // The CRC covers the 10 bytes written, and the extra slot in the 11-byte buffer
                // receives it.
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
