/*
 * Parses one variable-length menu item record at a given offset. The record is a big-endian 16-bit
 * total size that counts its own 4-byte header, then a 16-bit id, then UTF-16BE text. Size lets a
 * caller step to the next record.
 */
using System;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public class MenuItemInfo
    {
        private int m_size;
        private ushort m_id;
        private string m_text;

        public MenuItemInfo( byte[] data, int offset )
        {
            m_size = ( int ) SwiftFormatter.ReadBeUInt16( data, offset );
            // A size below 4 would give a negative text length, so it is rejected together with
            // any record that runs past the buffer.
            if ( m_size < 4 || offset + m_size > data.Length )
                throw new ArgumentOutOfRangeException( nameof( data ), "Menu item size does not fit the message data" );
            m_id = SwiftFormatter.ReadBeUInt16( data, offset + 2 );
            // Trimming also strips the private-use character 0xE003 from both ends.
            m_text = Encoding.BigEndianUnicode
                             .GetString( data, offset + 4, m_size - 4 )
                             .Trim( '\0', ' ', ( char ) 0xE003 );
        }

        public int Size => m_size;
        public ushort Id => m_id;
        public string Text => m_text;

        public override string ToString()
        {
            return "ID: " + m_id + ", Text: " + m_text;
        }
    }
}
