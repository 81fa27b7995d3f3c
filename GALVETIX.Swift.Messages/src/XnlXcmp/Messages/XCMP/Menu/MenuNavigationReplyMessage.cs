/*
 * Parses a menu navigation reply from raw bytes and renders it as text. On success the constructor
 * reads the function and display mode at bytes 17 and 18, then an item count, then variable-length
 * item records starting at byte 21. Dump prints these fields only on success and otherwise uses
 * the base dump.
 */
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    /// <summary>
    /// A reply to menu navigation. The fields are parsed only when the reply succeeds.
    /// </summary>
    public class MenuNavigationReplyMessage : XcmpReplyMessage
    {
        private MenuNavigationFunctions m_function;
        private MenuDisplayModes m_displayMode;
        private ushort m_numberOfItems;

        /// <summary>
        /// Items returns this same list, so a caller that changes it changes the parsed result.
        /// </summary>
        private readonly List<MenuItemInfo> m_items = new List<MenuItemInfo>();

        public MenuNavigationReplyMessage( byte[] data )
        : base( data )
        {
            // On failure the function, mode and count stay zero and the list stays empty.
            if ( ResultCode != XcmpResultCode.Success )
                return;

            m_function = ( MenuNavigationFunctions ) data[ 17 ];
            m_displayMode = ( MenuDisplayModes ) data[ 18 ];

            // The enter functions and the list query carry an item count at byte 19.
            switch ( m_function )
            {
                case MenuNavigationFunctions.QueryListOfItems:
                case MenuNavigationFunctions.EnterMenuOrList:
                    // The count is big-endian, so bytes 00 03 give 3.
                    m_numberOfItems = SwiftFormatter.ReadBeUInt16( data, 19 );
                    break;
            }

            // Items are read only for QueryListOfItems, using the count read above.
            if ( m_function == MenuNavigationFunctions.QueryListOfItems )
            {
                int offset = 21;
                for ( var i = 0; i < m_numberOfItems; ++i )
                {
                    var info = new MenuItemInfo( data, offset );
                    m_items.Add( info );
                    // Each record reports its own Size. For example, items of Size 6 and 9 start
                    // at 21 and 27, which leaves the offset at 36.
                    offset += info.Size;
                }
            }
        }

        public MenuNavigationFunctions Function => m_function;
        public MenuDisplayModes DisplayMode => m_displayMode;
        /// <summary>
        /// For EnterMenuOrList this can be nonzero while Items is empty.
        /// </summary>
        public ushort NumberOfItems => m_numberOfItems;

        public List<MenuItemInfo> Items => m_items;

        public override string Dump()
        {
            if ( ResultCode != XcmpResultCode.Success )
                return base.Dump();

            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("Function: " + m_function);
            sb.AppendLine("DisplayMode: " + m_displayMode );
            sb.AppendLine("NumberOfItems: " + m_numberOfItems );
            for (var i = 0; i < m_items.Count; ++i)
            {
                // Items are numbered from 1, so m_items[0] prints as Item[1].
                sb.AppendLine(string.Format("Item[{0}]: {1}", i+1, m_items[i].ToString()));
            }

            return sb.ToString();
        }
    }
}
