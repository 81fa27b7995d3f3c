/*
 * Describes one block to ask for in a clone read. It holds one or two block-index/value pairs and
 * a list of field indexes. Render writes all of them as big-endian 16-bit words, with no count or
 * length prefix. The second pair is written only when its index is nonzero.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public class BlockInfoRequest
    {
        private ushort m_blockIndexValue1;
        private ushort m_blockIndexValue2;

        /// <summary>
        /// The constructor assigns these fields from its arguments, replacing the defaults.
        /// </summary>
        private BlockIndexes m_blockIndex1 = BlockIndexes.ZoneNumber;
        private BlockIndexes m_blockIndex2 = BlockIndexes.ChannelNumber;
        private List<FieldIndexes> m_fieldIndexes = new List<FieldIndexes>();

        /// <summary>
        /// A zero blockIndex2 marks a request that has only one pair. The fieldIndexes array is
        /// copied into the list, so later changes to the array do not affect the request.
        /// </summary>
        public BlockInfoRequest( BlockIndexes blockIndex1, ushort blockIndexValue1, BlockIndexes blockIndex2, ushort blockIndexValue2, params FieldIndexes[] fieldIndexes)
        {
            m_blockIndex1 = blockIndex1;
            m_blockIndexValue1 = blockIndexValue1;
            m_blockIndex2 = blockIndex2;
            m_blockIndexValue2 = blockIndexValue2;
            m_fieldIndexes.AddRange(fieldIndexes);
        }

        public BlockIndexes BlockIndex1 => m_blockIndex1;
        public ushort BlockIndexValue1 => m_blockIndexValue1;
        public BlockIndexes BlockIndex2 => m_blockIndex2;
        public ushort BlockIndexValue2 => m_blockIndexValue2;

        public List<FieldIndexes> FieldIndexes => m_fieldIndexes;

        /// <summary>
        /// For example, two pairs plus two field indexes render as six words, that is 12 bytes. A
        /// zero second index drops the middle two words and gives 8 bytes.
        /// </summary>
        public void Render( Stream stream )
        {
            SwiftFormatter.WriteBeUInt16( stream, ( ushort ) m_blockIndex1 );
            SwiftFormatter.WriteBeUInt16( stream, m_blockIndexValue1 );
            if (( ushort ) m_blockIndex2 != 0)
            {
                SwiftFormatter.WriteBeUInt16( stream, ( ushort ) m_blockIndex2 );
                SwiftFormatter.WriteBeUInt16( stream, m_blockIndexValue2 );
            }
            // Fields are written in the order they were added.
            foreach (FieldIndexes index in m_fieldIndexes)
            {
                SwiftFormatter.WriteBeUInt16( stream, ( ushort ) index );
            }
        }

        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine( "BlockIndex1: " + m_blockIndex1 + " = " + m_blockIndexValue1 );
            if ( ( ushort ) m_blockIndex2 != 0 )
            {
                sb.AppendLine( "BlockIndex2: " + m_blockIndex2 + " = " + m_blockIndexValue2 );
            }
            // The field names are joined with commas on a single line, and the line is empty when
            // no fields were requested.
            sb.Append( "Fields: " );
            for ( var i = 0; i < m_fieldIndexes.Count; ++i )
            {
                if ( i > 0 )
                {
                    sb.Append( ", " );
                }
                sb.Append( m_fieldIndexes[ i ] );
            }
            sb.AppendLine();
            return sb.ToString();
        }
    }
}
