/*
 * Holds the list of transport settings and turns them into configuration handlers. IncludeInternal
 * creates one shared Current variable, numbers the settings from 1 and lets each register its own
 * handlers. For every setting marked default, it adds a start function that executes that
 * setting's StrongName handler. A private collection keeps each setting's Module back-reference in
 * step with membership. Validation requires each setting name to appear exactly once.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Annotations;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Modules.Transport
{
  [XmlInclude( typeof(SwiftElTransportSettingsModule))]
  [XmlType( "TransportCore" )]
  public class SwiftElTransportCoreModule : SwiftElConfigurationModule
  {
    public const string TransportCore = nameof(TransportCore);

    /// <summary>
    /// The collection receives this instance so that items added through it point back to this
    /// module.
    /// </summary>
    public SwiftElTransportCoreModule() { Settings = new SettingsCollection( this ); }

    public override string TypeName => TransportCore;

    [UsedImplicitly]
    public ObservableCollection<SwiftElTransportSettingsModule> Settings { get; }

    /// <summary>
    /// Enumerable.Single throws when no setting or several settings carry the name;
    /// ValidateItemName reports both cases.
    /// </summary>
    internal SwiftElTransportSettingsModule this[ string name ] => Settings.Single( s => s.Name.Equals( name ) );

    internal SwiftElGlobalVariable Current{ get; private set; }

    /// <summary>
    /// Clears IsDefault on every other setting, leaving only the given module's flag as it is.
    /// </summary>
    internal void ResetDefault( SwiftElTransportSettingsModule module )
    {
      foreach ( var transportSettingsModule in Settings )
      {
        if ( transportSettingsModule.Equals( module ) )
          continue;
        transportSettingsModule.IsDefault = false;
      }
    }

    internal override SwiftElConfiguration IncludeInternal( SwiftElConfiguration cfg )
    {
      // With no settings, no Current variable is created and Current stays unset.
      if ( Settings.Count == 0 )
        return cfg;
      Current = cfg.GlobalVariables.AddOnce( CreateStrongName( "Current" ), TPackAlgorithm.Byte );

      // Passes i + 1 so that index 0 stays free; the backup module relies on 0 in its BkpChannel
      // variable to mean no backup.
      for ( uint i = 0; i < Settings.Count; ++i )
      {
        var setting = Settings[ (int)i ];
        setting.IncludeInternal( cfg, i + 1, Current );
        // Each default setting adds its own start function, so more than one default starts more
        // than one transport handler.
        if ( setting.IsDefault )
          cfg.SwiftStartHandlers.Add( new SwiftElFuncExecuteHandlerFromPool { HandlerName = setting.StrongName } );
      }
      return cfg;
    }

    internal ValidationInfo ValidateItemName( string itemName )
    {
      // A count of 0 means the name refers to nothing, and a count above 1 means it is duplicated;
      // only exactly 1 succeeds.
      int nameCount = Settings.Count( m => m.Name.Equals( itemName ) );
      if ( nameCount == 0 )
        return new ValidationInfo( ValidationResults.Invalid, Resources.Validation_WrongObjectReference );
      return nameCount > 1
               ? new ValidationInfo( ValidationResults.Invalid, Resources.Validation_NameIsNotUnique )
               : new ValidationInfo( ValidationResults.Success, string.Empty );
    }

    public override ValidationObjectInfo Validate( SwiftElConfiguration cfg )
    {
      ValidationObjectInfo info = base.Validate( cfg );
      foreach ( SwiftElTransportSettingsModule setting in Settings )
      {
        info.NestedValidation( ValidateItemName( setting.Name ) );
        info.NestedValidation( setting.Validate() );
      }
      return info;
    }

    [UsedImplicitly]
    public static SwiftElTransportCoreModule GetModule( SwiftElConfiguration cfg )
    {
      // Creates and registers the module on first request, so callers always get one instance for
      // each configuration.
      if ( !cfg.Modules.Contains( TransportCore ) )
        cfg.Modules.Add( new SwiftElTransportCoreModule() );
      return (SwiftElTransportCoreModule)cfg.Modules[ TransportCore ];
    }


    /// <summary>
    /// Keeps Module set on every member and cleared on every item that leaves. Null items are
    /// dropped silently instead of being stored.
    /// </summary>
    private class SettingsCollection : ObservableCollection<SwiftElTransportSettingsModule>
    {
      private readonly SwiftElTransportCoreModule m_module;

      internal SettingsCollection( SwiftElTransportCoreModule module ) => m_module = module;

      protected override void InsertItem( int index, SwiftElTransportSettingsModule item )
      {
        if ( item == null )
          return;

        // base.InsertItem raises CollectionChanged, so handlers see the item before its Module is
        // assigned.
        base.InsertItem( index, item );
        item.Module = m_module;
      }

      protected override void SetItem( int index, SwiftElTransportSettingsModule item )
      {
        if ( item == null )
          return;

        // Detaches the replaced item before it leaves the list.
        this[ index ].Module = null;
        base.SetItem( index, item );
        item.Module = m_module;
      }

      protected override void RemoveItem( int index )
      {
        this[ index ].Module = null;
        base.RemoveItem( index );
      }

      protected override void ClearItems()
      {
        foreach ( var settingsModule in this )
          settingsModule.Module = null;
        base.ClearItems();
      }
    }
  }

  [XmlType("NetworkTransportSettings")]
  public class SwiftElNetworkTransportSettingsModule : SwiftElTransportSettingsModule
  {
    public const string NetworkTransportSettings = nameof(NetworkTransportSettings);

    private string m_ipAddress = string.Empty;

    private ushort m_port = 4180;

    private uint   m_deviceId;

    [XmlIgnore]
    public override string TypeName => NetworkTransportSettings;

    [XmlAttribute]
    public string IpAddress
    {
      get { return m_ipAddress; }
      set
      {
        if ( m_ipAddress == value )
          return;
        m_ipAddress = value;
        OnPropertyChanged( nameof( IpAddress ) );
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

    [XmlAttribute]
    public uint DeviceId
    {
      get { return m_deviceId; }
      set
      {
        if ( m_deviceId == value )
          return;
        m_deviceId = value;
        OnPropertyChanged( nameof( DeviceId ) );
      }
    }

    /// <summary>
    /// Sets the sender id and the IP endpoint on the handler, the same pair the radio backup
    /// handler sets for its backup endpoint.
    /// </summary>
    protected override void Apply( SwiftElHandler handler )
    {
      handler.SwiftFuns.Add( TGlobalRWVariable.IpProtocolSenderId.ElFunSet( (SwiftElParam)m_deviceId ) );

      handler.SwiftFuns.Add( new SwiftElFuncSetIpTransportParams { Ip = IpAddress, Port = Port } );
    }
  }
}
