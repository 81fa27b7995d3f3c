/*
 * Builds a clone read request. The caller adds BlockInfoRequest entries to Blocks before
 * rendering. RenderParameters writes each block in list order after the base parameters, with no
 * count or separator. Dump lists the blocks in the same order.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public class CloneReadRequestMessage : XcmpMessage
    {
        private List<BlockInfoRequest> m_blocks = new List<BlockInfoRequest>();

        public CloneReadRequestMessage()
        : base( XcmpOperations.Clonerd, XnlProtocolTypes.Xcmp)
        {
        }

        /// <summary>
        /// Returns the list itself, so callers fill it in place.
        /// </summary>
        public List<BlockInfoRequest> Blocks => m_blocks;

        protected override void RenderParameters( Stream stream )
        {
            base.RenderParameters( stream );
            foreach ( BlockInfoRequest block in m_blocks )
            {
                block.Render( stream );
            }
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append( base.Dump() );
            foreach ( BlockInfoRequest block in m_blocks )
            {
                sb.AppendLine( "BLOCK" );
                sb.Append( block.Dump() );
            }
            return sb.ToString();
        }
    }
}
