/*
 * Parses an incoming broadcast of text shown in a display region. The encoding byte selects
 * whether the text is decoded as ASCII or as big-endian UCS-2. Region and text are exposed as
 * settable properties and listed in Dump.
 */
using System.Text;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class DisplayTextBroadcastMessage:XcmpMessage
  {
    #region Private Members

    private DisplayTextRegions    m_displayRegion;
    private string                m_displayText         = string.Empty;

    #endregion

    #region Constructor

    public DisplayTextBroadcastMessage (byte[] data):base(data)
    {
      m_displayRegion = (DisplayTextRegions)data[16];
      var characterEncoding = (DisplayTextEncodes)data[17];
      // The length is a byte count, not a character count: with UCS2 a length of 6 yields three
      // characters starting at offset 20.
      int length = SwiftFormatter.ReadBeUInt16(data, 18);
      // An encoding other than ISO or UCS2 leaves the text empty, and both decoded forms have
      // leading and trailing NULs and spaces trimmed.
      switch (characterEncoding)
      {
        case DisplayTextEncodes.ISO:
          m_displayText = Encoding.ASCII.GetString(data, 20, length).Trim(new[] { '\u0000' ,' '});
          break;

        case DisplayTextEncodes.UCS2:
          m_displayText = Encoding.BigEndianUnicode.GetString(data, 20, length).Trim(new[] { '\u0000' ,' '});
          break;
      }
    }

    #endregion

    #region Public Properties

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

    #endregion

    public override string Dump()
    {
      var sb = new StringBuilder();
      sb.Append(base.Dump());
      sb.AppendLine("DisplayRegion: " + m_displayRegion);
      sb.AppendLine("DisplayText: "+m_displayText);
      return sb.ToString();
    }
  }
}
