/*
 * Builds the request that navigates the radio's menus and lists. RenderParameters writes the
 * function and display mode, then, depending on the function, an id and, for list queries, a
 * count. Dump prints the id through the menu or list id enum chosen by DisplayMode.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Menu
{
  public class MenuNavigationRequestMessage : XcmpMessage
  {
    #region Private Members

    /// <summary>
    /// The initializers give QueryListOfItems with id 0 and count 0, and the display mode starts at
    /// its enum default.
    /// </summary>
    private MenuDisplayModes        m_displayMode;
    private ushort                  m_menuOrListId        = 0;
    private ushort                  m_count               = 0;
    private MenuNavigationFunctions m_function            = MenuNavigationFunctions.QueryListOfItems;

    #endregion

    public MenuNavigationRequestMessage() : base(XcmpOperations.Menu_Navigation_Request,
                                                 XnlProtocolTypesExtended.Primary)
    {
    }

    #region Public Properties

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

    #endregion    

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte)m_function);

      stream.WriteByte((byte)m_displayMode);

      // Enter and the two select functions send the id only, while QueryListOfItems sends the id
      // then the count. For example id 3 and count 10 give 00 03 00 0A, and any other function
      // sends nothing more.
      switch(m_function)
      {
        case MenuNavigationFunctions.EnterMenuOrList:
        case MenuNavigationFunctions.SelectItemNo:
        case MenuNavigationFunctions.SelectItemId:
          SwiftFormatter.WriteBeUInt16(stream, m_menuOrListId);
          break;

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
      sb.AppendLine("Function: " + m_function);
      sb.AppendLine("DisplayMode: " + m_displayMode);
      // The id is interpreted by display mode, not by whether it was rendered, and Count is
      // printed even for functions that do not send it.
      switch (m_displayMode)
      {
        case MenuDisplayModes.Menu:
          sb.AppendLine("MenuOrListID: " + ((MenuIDs)m_menuOrListId));
          break;
        case MenuDisplayModes.List:
          sb.AppendLine("MenuOrListID: " + ((ListIDs)m_menuOrListId));
          break;
        default:
          sb.AppendLine("MenuOrListID: " + m_menuOrListId);
          break;
      }
      sb.AppendLine("Count: " + m_count);
      return sb.ToString();
    }
  }
}
