/*
 * Parses a menu or list navigation broadcast. Byte 16 holds the display mode. Bytes 17–18 hold the
 * menu or list id, 19–20 the current entry id and 21–22 the item count, all big-endian. That many
 * MenuItemInfo records follow back to back. Dump shows the id as a MenuIDs or ListIDs name,
 * depending on the display mode.
 */
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public class MenuNavigationBroadcastMessage : XcmpMessage
    {
        private MenuDisplayModes m_displayMode;
        private ushort m_menuOrListId;
        private ushort m_currentEntryId;
        private ushort m_numberOfItems;

        private readonly List<MenuItemInfo> m_items = new List<MenuItemInfo>();

        public MenuNavigationBroadcastMessage( byte[] data )
        : base( data )
        {
            m_displayMode = ( MenuDisplayModes ) data[ 16 ];
            m_menuOrListId = SwiftFormatter.ReadBeUInt16( data, 17 );
            m_currentEntryId = SwiftFormatter.ReadBeUInt16( data, 19 );
            m_numberOfItems = SwiftFormatter.ReadBeUInt16( data, 21 );

            // Each record begins where the previous one ended. For example, if the first item's
            // size is 10, the second item is read at offset 33.
            int offset = 23;
            // The loop follows the declared count. A record that does not fit the buffer makes
            // MenuItemInfo throw, which aborts the whole parse.
            for ( var i = 0; i < m_numberOfItems; ++i )
            {
                var info = new MenuItemInfo( data, offset );
                m_items.Add( info );
                offset += info.Size;
            }
        }

        public MenuDisplayModes DisplayMode => m_displayMode;
        public ushort MenuOrListId => m_menuOrListId;
        public ushort CurrentEntryId => m_currentEntryId;
        public ushort NumberOfItems => m_numberOfItems;

        /// <summary>
        /// Returns the list the message holds, so changes made by a caller show up in Dump.
        /// </summary>
        public List<MenuItemInfo> Items => m_items;

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("DisplayMode: " + m_displayMode);
            switch (m_displayMode)
            {
                case MenuDisplayModes.Menu:
                    sb.AppendLine("MenuOrListID: " + ( MenuIDs ) m_menuOrListId );
                    break;
                case MenuDisplayModes.List:
                    sb.AppendLine("MenuOrListID: " + ( ListIDs ) m_menuOrListId );
                    break;
                default:
                    sb.AppendLine("MenuOrListID: " + m_menuOrListId );
                    break;
            }
            sb.AppendLine("CurrentEntryID: " + m_currentEntryId );
            sb.AppendLine("NumberOfItems: " + m_numberOfItems );
            for (var i = 0; i < m_items.Count; ++i)
            {
                // Items are numbered from 1 in the dump.
                sb.AppendLine(string.Format("Item[{0}]: {1}", i+1, m_items[i]));
            }

            return sb.ToString();
        }
    }
}
