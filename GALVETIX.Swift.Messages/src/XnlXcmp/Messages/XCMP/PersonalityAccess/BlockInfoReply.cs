/*
 * Parses one block of a clone read reply. The block starts with a block-index/value pair and may
 * hold a second pair. Field records follow, each a 16-bit field index, a 16-bit length and that
 * many value bytes. Block-index words are told apart from field words by bit 0x8000, so a word
 * with that bit set ends the current block. Length reports how many bytes were consumed, which
 * lets the caller find the next block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.PersonalityAccess
{
    public class BlockInfoReply
    {
        public int Length { get; }

        public BlockIndexes BlockIndex1 { get; }
        public ushort BlockIndexValue1 { get; }

        public BlockIndexes BlockIndex2 { get; }
        public ushort BlockIndexValue2 { get; }

        public SortedList<FieldIndexes, byte[]> Fields { get; }

        public BlockInfoReply(byte[] data, int offset)
        {
            Fields = new SortedList<FieldIndexes, byte[]>();
            BlockIndex1 = ( BlockIndexes ) SwiftFormatter.ReadBeUInt16( data, offset );
            BlockIndexValue1 = SwiftFormatter.ReadBeUInt16( data, offset + 2 );
            Length = 4;

            // A block at the very end of the buffer holds only its first pair and no fields.
            if (offset + Length >= data.Length)
                return;

            // A second word with the high bit set is another block index, not a field, so it is
            // taken as the second pair.
            if ((SwiftFormatter.ReadBeUInt16( data, offset + 4 ) & 0x8000) != 0)
            {
                BlockIndex2 = ( BlockIndexes ) SwiftFormatter.ReadBeUInt16( data, offset + 4 );
                BlockIndexValue2 = SwiftFormatter.ReadBeUInt16( data, offset + 6 );
                Length += 4;
            }

            while (offset + Length < data.Length)
            {
                ushort field = SwiftFormatter.ReadBeUInt16( data, offset + Length );
                // A high-bit word here starts the next block and is left for the caller.
                if ((field & 0x8000) != 0)
                    break;

                var index = (FieldIndexes) field;
                int len = SwiftFormatter.ReadBeUInt16( data, offset + Length + 2 );
                // For example, a field whose length is 3 adds 4 + 3 = 7 to Length.
                if (offset + Length + 4 + len > data.Length)
                    throw new ArgumentOutOfRangeException( nameof( data ), "Field length does not fit the message data" );
                var value = new byte[len];
                Buffer.BlockCopy( data, offset + Length + 4, value, 0, len );
                Length += 4 + len;

                // SortedList.Add throws when the same field index appears twice in one block.
                Fields.Add( index, value );
            }
        }

        public string Dump()
        {
            var sb = new StringBuilder();
            sb.AppendLine("BlockIndex1: " + BlockIndex1 + " = " + BlockIndexValue1);
            // BlockIndex2 stays zero when the block had only one pair.
            if (( ushort ) BlockIndex2 != 0)
            {
                sb.AppendLine("BlockIndex2: " + BlockIndex2 + " = " + BlockIndexValue2);
            }
            foreach (var field in Fields)
            {
                sb.AppendLine(field.Key + ": 0x" + BitConverter.ToString(field.Value));
            }
            return sb.ToString();
        }
    }
}
