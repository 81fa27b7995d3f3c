/*
 * Parses a broadcast that carries text for one display region. Byte 16 holds the region, byte 17
 * the text encoding, and bytes 18–19 a big-endian byte count for the text, which starts at byte
 * 20. The text is decoded as ASCII or as big-endian UTF-16, with NULs and spaces trimmed from both
 * ends. Dump adds the region and the text to the base dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Ergonomic
{
    public class DisplayTextBroadcastMessage : XcmpMessage
    {
        private DisplayTextRegions m_displayRegion;
        private string m_displayText = string.Empty;

        public DisplayTextBroadcastMessage( byte[] data )
        : base( data )
        {
            m_displayRegion = ( DisplayTextRegions ) data[ 16 ];
            var encoding = ( DisplayTextEncodes ) data[ 17 ];
            // The count is in bytes, not characters. For example, a UCS2 text of 5 characters has
            // a count of 10 and needs a buffer of at least 30 bytes.
            int length = SwiftFormatter.ReadBeUInt16( data, 18 );
            if ( 20 + length > data.Length )
                throw new System.ArgumentOutOfRangeException( nameof( data ), "Display text length does not fit the message data" );
            // Any encoding other than these two leaves DisplayText as an empty string.
            switch ( encoding )
            {
                case DisplayTextEncodes.ISO:
                    m_displayText = Encoding.ASCII
                                            .GetString( data, 20, length )
                                            .Trim( '\0', ' ' );
                    break;
                case DisplayTextEncodes.UCS2:
                    m_displayText = Encoding.BigEndianUnicode
                                            .GetString( data, 20, length )
                                            .Trim( '\0', ' ' );
                    break;
            }
        }

        public DisplayTextRegions DisplayRegion
        {
            get { return m_displayRegion; }
            set { m_displayRegion = value; }
        }

        public string DisplayText
        {
            get { return m_displayText; }
            set { m_displayText = value; }
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append( base.Dump() );
            sb.AppendLine( "DisplayRegion: " + m_displayRegion );
            sb.AppendLine( "DisplayText: " + m_displayText );
            return sb.ToString();
        }
    }
}
