/*
 * Builds an outgoing menu navigation request. The caller sets Function, DisplayMode, MenuOrListId
 * and, for a list query, Count before rendering. RenderParameters writes the function byte and the
 * display-mode byte. The bytes after them depend on the function: the id alone, the id followed by
 * the count, or nothing.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.Messages.XnlXcmp.Messages.XCMP.Menu
{
    public class MenuNavigationRequestMessage : XcmpMessage
    {
        private MenuDisplayModes m_displayMode;
        private ushort m_menuOrListId;
        private ushort m_count;
        /// <summary>
        /// A new request defaults to querying a list of items, which is the only function that also
        /// sends Count.
        /// </summary>
        private MenuNavigationFunctions m_function = MenuNavigationFunctions.QueryListOfItems;

        public MenuNavigationRequestMessage()
        : base( XcmpOperations.Navreq, XnlProtocolTypes.Xcmp)
        {
        }

        public MenuNavigationFunctions Function
        {
            get { return m_function; }
            set { m_function = value; }
        }

        public MenuDisplayModes DisplayMode
        {
            get { return m_displayMode; }
            set { m_displayMode = value; }
        }

        public ushort MenuOrListId
        {
            get { return m_menuOrListId; }
            set { m_menuOrListId = value; }
        }

        public ushort Count
        {
            get { return m_count; }
            set { m_count = value; }
        }

        protected override void RenderParameters(Stream stream)
        {
            base.RenderParameters(stream);
            stream.WriteByte((byte)m_function);
            stream.WriteByte((byte)m_displayMode);
            // Any function not listed here writes only the two leading bytes, so the id and Count
            // are ignored for it.
            switch (m_function)
            {
                case MenuNavigationFunctions.EnterMenuOrList:
                case MenuNavigationFunctions.SelectItemNo:
                case MenuNavigationFunctions.SelectItemId:
                    SwiftFormatter.WriteBeUInt16(stream, m_menuOrListId);
                    break;
                // For example, a query with id 5 and count 10 adds the bytes 00 05 00 0A after the
                // function and mode bytes.
                case MenuNavigationFunctions.QueryListOfItems:
                    SwiftFormatter.WriteBeUInt16(stream, m_menuOrListId);
                    SwiftFormatter.WriteBeUInt16(stream, m_count);
                    break;
            }
        }

        public override string Dump()
        {
            var sb = new StringBuilder();
            sb.Append(base.Dump());
            sb.AppendLine("Function: " + m_function );
            sb.AppendLine("DisplayMode: " + m_displayMode );
            // The id is shown as a menu name or a list name according to DisplayMode, matching the
            // broadcast's dump.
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
            sb.AppendLine("Count: " + m_count );
            return sb.ToString();
        }
    }
}
