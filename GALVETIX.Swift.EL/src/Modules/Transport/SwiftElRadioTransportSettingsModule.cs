/*
 * Holds the radio channel's CAI, radio id and port as XML attributes, and raises a change
 * notification only when a set actually changes a value. Apply turns these values into one
 * transport-parameter call on a handler. The backup subclass calls it on its main-channel handler
 * and then appends the backup start after it.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Transport
{
  /// <summary>
  /// Serialized element name; changing it changes how saved configurations are read.
  /// </summary>
  [XmlType("RadioTransportSettings")]
  public class SwiftElRadioTransportSettingsModule : SwiftElTransportSettingsModule
  {
    /// <summary>
    /// Returned by TypeName as this module's type name.
    /// </summary>
    public const string RadioTransportSettings = nameof(RadioTransportSettings);

    /// <summary>
    /// Default values used until set or loaded from XML attributes.
    /// </summary>
    private byte m_cai      = 13;
    private uint m_radioId  = 64250;
    /// <summary>
    /// 0x1008 is port 4104.
    /// </summary>
    private ushort m_port   = 0x1008;

    [XmlIgnore]
    public override string TypeName => RadioTransportSettings;

    [XmlAttribute]
    public byte Cai
    {
      get { return m_cai; }
      set
      {
        if ( m_cai == value )
          return;
        m_cai = value;
        OnPropertyChanged( nameof( Cai ) );
      }
    }

    [XmlAttribute]
    public uint RadioId
    {
      get { return m_radioId; }
      set
      {
        if ( m_radioId == value )
          return;
        m_radioId = value;
        OnPropertyChanged( nameof( RadioId ) );
      }
    }

    [XmlAttribute]
    public ushort Port
    {
      get { return m_port; }
      set
      {
        if ( m_port == value )
          return;
        m_port = value;
        OnPropertyChanged( nameof( Port ) );
      }
    }

    /// <summary>
    /// Adds one call that sets CAI, radio id and port together on the given handler.
    /// </summary>
    protected override void Apply( SwiftElHandler handler )
    {
      handler.SwiftFuns.Add( new SwiftElFuncSetTransportParams { CAI = m_cai, RadioID = m_radioId,Port = m_port } );
    }
  }
}
