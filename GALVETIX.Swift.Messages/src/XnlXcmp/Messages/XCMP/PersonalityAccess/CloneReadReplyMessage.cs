/*
 * Parses a clone read reply. When the result code is Success, consecutive BlockInfoReply blocks
 * are read from byte 17 to the end of the buffer. On any other result no blocks are parsed, and
 * Dump shows only the base output.
 */
using System.Collections.Generic;
using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public class CloneReadReplyMessage : XcmpReplyMessage
    {
        private readonly List<BlockInfoReply> m_blocks = new List<BlockInfoReply>();

        public CloneReadReplyMessage( byte[] data )
        : base( data )
        {
            if (ResultCode != XcmpResultCode.Success)
                return;

            // Each block reports the bytes it used. For example, a block of length 12 read at 17
            // moves the next read to 29.
            int offset = 17;
            while ( offset < data.Length )
            {
                var block = new BlockInfoReply( data, offset );
                m_blocks.Add( block );
                offset += block.Length;
            }
        }

        public List<BlockInfoReply> Blocks => m_blocks;

        public override string Dump()
        {
            if ( ResultCode != XcmpResultCode.Success )
                return base.Dump();

            var sb = new StringBuilder();
            sb.Append( base.Dump() );
            foreach ( BlockInfoReply block in m_blocks )
            {
                sb.AppendLine( "BLOCK" );
                sb.Append( block.Dump() );
            }
            return sb.ToString();
        }
    }
}
