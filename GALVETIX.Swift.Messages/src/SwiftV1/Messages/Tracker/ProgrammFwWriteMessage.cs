/*
 * Carries one 256-byte firmware fragment, which the outgoing form copies from the update buffer.
 * Rendering writes the action, the offset in 256-byte units, a CRC-16 of the plain fragment, and
 * then the fragment encoded with the key. The parsing constructor restores only the offset and the
 * key.
 */
using System;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.SwiftV1.Messages.Tracker
{
    public class ProgrammFwWriteMessage : ProgrammMessage
    {
        public ProgrammFwWriteMessage( byte[] pUpdateBuf, int offset, byte nKey) :base(ProgrammActions.FwWrite)
        {
            Key = nKey;
            m_pUpdateFragment = new byte[256];
            // The buffer must hold at least offset + 256 bytes, otherwise Array.Copy throws.
            Array.Copy( pUpdateBuf, offset, m_pUpdateFragment, 0, 256);
            Offset = offset;
        }

        internal ProgrammFwWriteMessage(byte[] data)    :   base(data)
        {
            // Bytes 2-3 hold the offset little-endian in 256-byte units, so a stored 3 gives
            // offset 768.
            Offset = SwiftFormatter.ReadLeUInt16(data, 2) << 8;
            this.Key = data[4];
        }


        public byte Key { get; private set; }

        public int Offset {get; private set; }
        private byte[] m_pUpdateFragment;
        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);

            SwiftFormatter.WriteLeUInt16(stream, (ushort)( Offset >> 8));
            SwiftFormatter.WriteLeUInt16(stream, (ushort)SwiftFormatter.calc_crc16(m_pUpdateFragment));
            // A copy of the fragment is encoded, so the plain fragment stays intact for later renders.
            byte[] encodedFragment = (byte[])m_pUpdateFragment.Clone();
            SwiftFormatter.Coder(ref encodedFragment, Key);
            stream.Write(encodedFragment, 0, encodedFragment.Length);
        }

        protected override void DumpAppend(StringBuilder sb)
        {
            base.DumpAppend(sb);
            sb.AppendLine("Offset: " + Offset);
            sb.AppendLine("Key: " + Key);
        }
    }
}
