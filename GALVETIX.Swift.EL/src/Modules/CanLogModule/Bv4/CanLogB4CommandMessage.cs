/*
 * Base for the CAN log command messages: it builds a receive handler keyed on the message's opcode
 * and supplies the checksum that the set-interval and set-program messages append as the last byte
 * of their transmit frames.
 */
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules.CanLogModule.Bv4.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Bv4
{
    /// <summary>
    /// XmlSerializer can read and write these derived types through a base-class reference only
    /// because they are listed here, so a new command class needs its own entry.
    /// </summary>
    [XmlInclude(typeof(CanLogB4SetProgramMessage))]
    [XmlInclude(typeof(CanLogB4GetIntervalMessage))]
    [XmlInclude(typeof(CanLogB4SetIntervalMessage))]
    public abstract class CanLogB4CommandMessage : CanLogB4Message
    {
        #region Protected Constructors

        protected CanLogB4CommandMessage(CanLogV4Opcodes opcode)
            : base(opcode)
        {
            // No code required
        }
        #endregion Protected Constructors

        #region Internal Methods

        /// <summary>
        /// The handler runs only when cmdReg equals the opcode, then reads a little-endian 16-bit
        /// value into tokenReg followed by a 32-bit value into resultReg, in that order.
        /// </summary>
        internal SwiftElHandler GetParser(SwiftElGlobalVariable cmdReg, SwiftElGlobalVariable lenReg,
            TGlobalRWVariable tokenReg, TGlobalRWVariable resultReg)
        {
            return new SwiftElHandler
            {
                Name = Owner.CreateStrongName(Opcode.ToString()),
                SwiftConditions =
                {
                    cmdReg.ElConEqual((uint)Opcode)
                },
                SwiftFuns =
                {
                    tokenReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt16),
                    resultReg.ElFuncReadFromRx(TPackAlgorithm.LeUInt32)
                }
            };
        }

        /// <summary>
        /// Feeds each byte from offset to offset + length - 1 through do_crc8, starting from 0, so
        /// a length of 0 returns 0.
        /// </summary>
        internal static int Crc8(byte[] dataBytes, int offset, int length)
        {
            var crc = 0x00;

            /* Perform a Crc8 calculation over each byte. */
            for (var i = offset; i < offset + length; i++)
            {
                crc = do_crc8(crc, dataBytes[i]);
            }
            return crc;
        }
        #endregion Internal Methods

        #region Private Methods

        /// <summary>
        /// Takes the byte least significant bit first; when the mixed-in bit is 1 the three steps
        /// below amount to (crc &gt;&gt; 1) ^ 0x8C, so crc never leaves 0-255. Example: Crc8 over
        /// the single byte 0x01 gives 0x5E.
        /// </summary>
        static int do_crc8(int crc, byte data)
        {
            int i;

            for (i = 8; i > 0; i--)
            {
                crc = crc ^ (data & 0x01);
                if ((crc & 0x01) > 0)
                {
                    crc = crc ^ 0x18;
                    crc = crc >> 1;
                    crc = crc | 0x80;
                }
                else
                {
                    crc = crc >> 1;
                }

                data = (byte)(data >> 1);
            }

            return crc;
        }

        #endregion Private Methods
    }
}
