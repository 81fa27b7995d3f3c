/*
 * Builds the request that shows, updates or closes text on the radio display. Callers set the
 * properties, and RenderParameters writes the function and token first. Except for Close it then
 * writes the region, timeout, class, encoding and the length-prefixed encoded text. The class only
 * renders; it has no constructor taking bytes.
 */
using System.IO;
using System.Text;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.Messages;

namespace GALVETIX.Swift.DeviceConnectors.XnlXcmp.Messages.XCMP.Ergonomic
{
  public class DisplayTextRequestMessage:XcmpMessage
  {
    #region Private Members

    private DisplayTextFunctions  m_function;
    /// <summary>
    /// Token 255, timeout 65535, the home screen class and UCS2 encoding are used unless the caller
    /// changes them.
    /// </summary>
    private byte                  m_token               = 255;
    private DisplayTextRegions    m_displayRegion;
    private ushort                m_timeout             = 65535;
    private DisplayTextClasses    m_displayClass        = DisplayTextClasses.HomeScreen;
    private DisplayTextEncodes    m_characterEncoding   = DisplayTextEncodes.UCS2;
    private string                m_displayText         = string.Empty;

    #endregion

    #region Constructor

    public DisplayTextRequestMessage() : base(XcmpOperations.DisplayText_Request, XnlProtocolTypesExtended.Primary)
    {
    }

    #endregion

    #region Public Properties

    public DisplayTextFunctions Function
    {
      get { return m_function; }
      set { m_function = value; }
    }

    public byte Token
    {
      get { return m_token; }
      set { m_token = value; }
    }

    public DisplayTextRegions DisplayRegion
    {
      get { return m_displayRegion; }
      set { m_displayRegion = value; }
    }

    public ushort Timeout
    {
      get { return m_timeout; }
      set { m_timeout = value; }
    }

    public DisplayTextClasses DisplayClass
    {
      get { return m_displayClass; }
      set { m_displayClass = value; }
    }

    public DisplayTextEncodes CharacterEncoding
    {
      get { return m_characterEncoding; }
      set { m_characterEncoding = value; }
    }

    public string DisplayText
    {
      get { return m_displayText; }
      set { m_displayText = value; }
    }

    #endregion

    protected override void RenderParameters(Stream stream)
    {
      base.RenderParameters(stream);
      stream.WriteByte((byte)m_function);
      stream.WriteByte(m_token);
      // Close renders just the function and token bytes.
      if (m_function != DisplayTextFunctions.Close)
      {
        stream.WriteByte((byte)m_displayRegion);
        // The timeout is written as two bytes big-endian, so the default 65535 becomes FF FF.
        SwiftFormatter.WriteBeUInt16(stream, m_timeout);
        stream.WriteByte((byte)m_displayClass);
        stream.WriteByte((byte)m_characterEncoding);
        byte[] text;
        // A NUL terminator is appended before encoding and counted in the length, so "Hi" in UCS2
        // becomes six bytes with length 00 06. ASCII turns characters outside its range into '?'.
        switch(m_characterEncoding)
        {
          case DisplayTextEncodes.ISO:
            text = Encoding.ASCII.GetBytes(m_displayText + "\0" );
            break;

          case DisplayTextEncodes.UCS2:
            text = Encoding.BigEndianUnicode.GetBytes(m_displayText + "\0");
            break;

          // An unknown encoding still sends a zero length and no text bytes.
          default:
            text = new byte[0];
            break;
        }
        SwiftFormatter.WriteBeUInt16(stream, (ushort)text.Length);
        stream.Write(text, 0, text.Length);
      }
    }
  }
}
