/*
 * Builds the handlers for a radio transport that can fall back to a second IP endpoint.
 * IncludeInternal creates a per-module BkpChannel variable and several handlers: a main-channel
 * handler, a backup handler that switches sending to the backup endpoint, a repeating timer that
 * forces the backup, and a start handler that selects this transport. Radio status broadcast
 * handlers then move between these states. A queued report re-runs the main channel, a delivered
 * report cancels the pending backup, and a DMR ICMP event switches to the backup at once.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Modules.Transport
{
  public class SwiftElRadioBkpTransportSettingsModule : SwiftElRadioTransportSettingsModule
  {
    private string m_ipAddress = string.Empty;

    /// <summary>
    /// Same default as the network transport's Port, so both endpoints start out on 4180.
    /// </summary>
    private ushort m_port = 4180;

    /// <summary>
    /// Written to IpProtocolSenderId whenever the backup handler runs, replacing the sender id that
    /// the main channel's Apply set.
    /// </summary>
    private uint   m_backupDeviceId;

    /// <summary>
    /// Seconds between forced backup runs; IncludeInternal multiplies it by 1000 for the timer
    /// start, so the default 60 becomes 60000.
    /// </summary>
    private uint m_backupTimer = 60;

    [XmlAttribute]
    public uint BackupTimer
    {
      get { return m_backupTimer; }
      set
      {
        // Equal values return early so PropertyChanged fires only on a real change; every property
        // in this class follows the same pattern.
        if ( m_backupTimer == value )
          return;
        m_backupTimer = value;
        OnPropertyChanged( nameof( BackupTimer ) );
      }
    }

    [XmlAttribute]
    public uint BackupDeviceId
    {
      get { return m_backupDeviceId; }
      set
      {
        if ( m_backupDeviceId == value )
          return;
        m_backupDeviceId = value;
        OnPropertyChanged( nameof( BackupDeviceId ) );
      }
    }

    [XmlAttribute]
    public string BackupIp
    {
      get { return m_ipAddress; }
      set
      {
        if ( m_ipAddress == value )
          return;
        m_ipAddress = value;
        OnPropertyChanged( nameof( BackupIp ) );
      }
    }

    [XmlAttribute]
    public ushort BackupPort
    {
      get { return m_port; }
      set
      {
        if ( m_port == value )
          return;
        m_port = value;
        OnPropertyChanged( nameof( BackupPort ) );
      }
    }

    /// <summary>
    /// Scopes helper names under this module, so a StrongName of A gives A.BkpChannel and A.Timer,
    /// and modules cannot collide in the shared pool.
    /// </summary>
    private string create_strong_name( string name ) => StrongName + "." + name;

    /// <summary>
    /// idx is this module's 1-based position from the core module, and current is the shared
    /// Current variable. The backup handler is built first because every later handler starts,
    /// stops or executes it.
    /// </summary>
    internal override void IncludeInternal( SwiftElConfiguration cfg, uint idx, SwiftElGlobalVariable current )
    {
      // Holds 0 while the main channel is in use and idx after the backup handler has run. Because
      // idx starts at 1, the value 0 can never be mistaken for a real index.
      var backupDeviceVariable = cfg.GlobalVariables.AddOnce( create_strong_name( "BkpChannel" ), TPackAlgorithm.Byte );
      var backupIpHandler = new SwiftElHandler()
                            {
                              Name = create_strong_name( "BackupChannel" ),
                              SwiftFuns = 
                              {
                                TGlobalRWVariable.IpProtocolSenderId.ElFunSet( (SwiftElParam)m_backupDeviceId ),
                                new SwiftElFuncSetIpTransportParams
                                {
                                  Ip   = m_ipAddress,
                                  Port = m_port
                                },
                                backupDeviceVariable.ElFunSet( idx ),
                                new SwiftElFuncTraceEvent
                                {
                                  Event   = SwiftEvents.TEvent.Gps,
                                  Control = TControl.AddToReportAndPriorityTransmit
                                }

                              }
                            };
      cfg.SwiftHandlersPool.Add( backupIpHandler );

      // Runs only while this transport is current and no backup is active, then applies the main
      // radio settings.
      var gpsHandler = new SwiftElHandler()
                       {
                         Name = create_strong_name( "MainChannel" ),
                         SwiftConditions =
                         {
                           current.ElConEqual( idx ),
                           backupDeviceVariable.ElConEqual( (SwiftElParam)0u )
                         },
                         SwiftFuns =
                         {
                           Settings.ElFunApply()
                         }
                       };

      // Called after the initializer, so the transport-specific functions from Apply come after
      // Settings.ElFunApply in the function list.
      Apply( gpsHandler );

      // Arms the backup to run (ReportPeriod − 1) × 1000 after the main channel is applied, so a
      // ReportPeriod of 30 gives 29000. The ReportDelivered handler cancels it if the report gets
      // through in time.
      gpsHandler.SwiftFuns.Add( backupIpHandler.ElFunStart( ( Settings.ReportPeriod - 1 ) * 1000 ) );
      cfg.SwiftHandlersPool.Add( gpsHandler );

      var timeHandler = new SwiftElHandler()
                        {
                          Name = create_strong_name( "Timer" ),
                          SwiftConditions = {current.ElConEqual( idx )},
                          SwiftFuns         = {backupIpHandler.ElFunExecute( PrerequisiteToContinue.Any )}
                        };
      cfg.SwiftHandlersPool.Add( timeHandler );
      // The timer starts itself again after each run, so the backup is forced every m_backupTimer
      // period for as long as this transport is current.
      timeHandler.SwiftFuns.Add( timeHandler.ElFunStart( m_backupTimer * 1000 ) );
      // Uses the bare StrongName because the core module starts the default transport by executing
      // the pool handler with exactly that name. It makes this transport current, clears the
      // backup flag before the main channel runs, and then arms the timer.
      var gpsOcmStartHandler = new SwiftElHandler()
                               {
                                 Name = StrongName,
                                 SwiftFuns =
                                 {
                                   current.ElFunSet( idx ),
                                   backupDeviceVariable.ElFunSet( (SwiftElParam)0u ),
                                   gpsHandler.ElFunExecute( PrerequisiteToContinue.Any ),
                                   timeHandler.ElFunStart( m_backupTimer * 1000 )
                                 }
                               };
      cfg.SwiftHandlersPool.Add( gpsOcmStartHandler );

      // When a report is queued on this transport, the main-channel handler is executed again; its
      // conditions require BkpChannel to be 0. After that, BkpChannel is cleared.
      var reportAdditionToQueueHandler = new SwiftElHandler()
                                         {
                                           Name = create_strong_name( "ReportSending" ),
                                           SwiftConditions =
                                           {
                                             new SwiftElConditionReasonOfEvent()
                                             {
                                               Reason    = EventReason.ReportSending,
                                               Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal
                                             },
                                             current.ElConEqual( idx )
                                           },
                                           SwiftFuns =
                                           {
                                             gpsHandler.ElFunExecute(PrerequisiteToContinue.Any),
                                             backupDeviceVariable.ElFunSet((SwiftElParam)0u)
                                           }
                                         };

      cfg.RadioStatusBrdcstHandlers.Add( reportAdditionToQueueHandler );

      // Has no current-index condition, so a delivered report cancels this module's pending backup
      // start whichever transport is current.
      var reportDeliveredHandler = new SwiftElHandler()
                                   {
                                     Name = create_strong_name( "ReportDelivered" ),
                                     SwiftConditions =
                                     {
                                       new SwiftElConditionReasonOfEvent()
                                       {
                                         Reason    = EventReason.ReportDelivered,
                                         Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal
                                       }
                                     },
                                     SwiftFuns =
                                     {
                                       backupIpHandler.ElFunStop(),
                                     }
                                   };
      cfg.RadioStatusBrdcstHandlers.Add( reportDeliveredHandler );

      // Cancels the pending delayed start and runs the backup immediately, so an ICMP event does
      // not wait out the report period.
      var icmpDeliveredHandler = new SwiftElHandler()
                                 {
                                   Name = create_strong_name( "DmrIcmp" ),
                                   SwiftConditions =
                                   {
                                     new SwiftElConditionReasonOfEvent()
                                     {
                                       Reason    = EventReason.DmrIcmp,
                                       Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal
                                     },
                                     current.ElConEqual( idx )
                                   },
                                   SwiftFuns =
                                   {
                                     backupIpHandler.ElFunStop(),
                                     backupIpHandler.ElFunExecute( PrerequisiteToContinue.Any )
                                   }
                                 };
      cfg.RadioStatusBrdcstHandlers.Add( icmpDeliveredHandler );
    }
  }
}
