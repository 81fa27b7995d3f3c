/*
 * Builds the outgoing request that closes a firmware write, carrying the offset and a CRC-16 of
 * the whole update buffer after the action byte; the parsing constructor adds no fields of its
 * own.
 */
using GALVETIX.Swift.Backbone;
using System.IO;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ProgrammFwCloseWriteMessage : ProgrammMessage
    {
        ushort m_wCrc = 0;
        int m_nOffset = 0;

        public ProgrammFwCloseWriteMessage(byte[] pUpdateBuf, int offset, byte nKey): base(ProgrammActions.FwCloseWrite)
        {
            m_wCrc = (ushort)SwiftFormatter.calc_crc16(pUpdateBuf);
            m_nOffset = offset;
        }

        internal ProgrammFwCloseWriteMessage(byte[] data)    :   base(data)
        {
        }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);

            // The offset goes out in 256-byte units, so 0x1200 is sent as 0x0012.
            SwiftFormatter.WriteLeUInt16(stream, (ushort)(m_nOffset >> 8));
            SwiftFormatter.WriteLeUInt16(stream, m_wCrc);
        }
    }
}
