/*
 * Turns iBeacon reports into configuration state and events. When included, it registers global
 * variables for the current beacon's major, minor, RSSI, timestamp, lost counter and transmit
 * power. It then builds a chain of handlers that runs on each beacon report. The chain splits the
 * reported ID, applies the ID filter and checks whether the beacon matches the stored one. If it
 * does not match, it compares path loss to decide whether to switch beacons. It restarts a lost
 * timer and may raise a change event. The change and lost handlers are created first, because
 * every later handler embeds them and because AddChangeEvent and AddLostEvent append to them.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.Bcon
{
    /// <summary>
    /// Device identifiers and location may be determined using the customized iBeacon.
    /// GALVETIX.Swift.EL defines three variables to store iBeacon MAC, Primary ID, and Secondary ID information.
    /// GALVETIX.Swift. EL also defines events and event actions that work with iBeacon.
    /// 
    /// According to GALVETIX.Swift.EL the device has a connection to a iBeacon if at least one variable is not zero
    /// </summary>
    [XmlType(typeName: iBeacon)]
    public class SwiftElBconModule : SwiftElConfigurationModule, IEnableDebugOutput
    {
        /// <summary>
        /// Holds the Major/Minor filter. The property setter subscribes to its change notifications
        /// so that edits revalidate this module.
        /// </summary>
        private GeoRoaming.BeaconsRange m_beaconsRange;

        public const string iBeacon = "iBeacon";
        public static readonly string BeaconMajorVariableName = "iBeacon.Major";
        public static readonly string BeaconMinorVariableName = "iBeacon.Minor";
        internal static readonly string BeaconRssiName = "iBeacon.Rssi";

        private bool m_enableDebugOutput;

        /// <summary>
        /// Default lost timeout, in seconds. It is multiplied by 1000 for the millisecond field
        /// below.
        /// </summary>
        public const ushort DefaultTimeOut = 20;

        /// <summary>
        /// Built by BeaconChangeEvent and BconTimeoutHandler during IncludeInternal. They stay null
        /// until then, so the Add*Event methods must be called after inclusion.
        /// </summary>
        private SwiftElHandler m_beaconChangedHandler;
        private SwiftElHandler m_bconTimeoutHandler;
        /// <summary>
        /// Kept in milliseconds. With the default of 20 s this is 20000, the value passed to
        /// ElFunRestart.
        /// </summary>
        private uint m_bconTimeoutMs = DefaultTimeOut * 1000;
        private TControl m_iBeaconTimeoutEventPriority = TControl.AddToReport;
        private TControl m_iBeaconChangeEventPriority = TControl.AddToReport;
        /// <summary>
        /// Stored as a positive magnitude of dBm. 120 means no RSSI threshold is applied; see the
        /// check in IncludeInternal.
        /// </summary>
        private byte m_beaconRssi = 120;

        public SwiftElBconModule()
        {
            BeaconsRange = new BeaconsRange();
        }

        /// <summary>
        /// Static, so every instance adds the same handler object when debug output is enabled. It
        /// splits BconId into major (divide by 65536) and minor (AND 65535), then prints both. It
        /// prints RSSI as 256 minus the raw byte, so a raw 200 shows as "-56 dBm". It also prints
        /// the timestamp.
        /// </summary>
        private static readonly SwiftElHandler m_bconDebugHandler = new SwiftElHandler
        {
            Name = "iBeacon.Debug",
            SwiftFuns =
            {
                new SwiftElFuncSendMomentaryTone {Tone = MomentaryToneIdentifiers.TestTone1},
                GlobalRwVariableExtensions.ElFunSet(GlobalVariable.TGlobalRWVariable.UserVariable2, GlobalVariable.TGlobalVariable.BconId),
                GlobalRwVariableExtensions.ElFunDiv(GlobalVariable.TGlobalRWVariable.UserVariable2, 65536),
                GlobalRwVariableExtensions.ElFunSet(GlobalVariable.TGlobalRWVariable.UserVariable3, GlobalVariable.TGlobalVariable.BconId),
                GlobalRwVariableExtensions.ElFunAnd(GlobalVariable.TGlobalRWVariable.UserVariable3, 65535),
                PrintElDebug,
                new SwiftElFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region2,
                    Param = GlobalVariable.TGlobalVariable.UserVariable2,
                    Text = "Major ID: %d"
                },
                new SwiftElFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region3,
                    Param = GlobalVariable.TGlobalVariable.UserVariable3,
                    Text = "Minor ID: %d"
                },
                GlobalRwVariableExtensions.ElFunSet(GlobalVariable.TGlobalRWVariable.UserVariable4, 256),
                GlobalRwVariableExtensions.ElFunSub(GlobalVariable.TGlobalRWVariable.UserVariable4, GlobalVariable.TGlobalVariable.BconRssi),
                new SwiftElFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region4,
                    Param = GlobalVariable.TGlobalVariable.UserVariable4,
                    Text = "RSSI: -%d dBm"
                },
                new SwiftElFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region5,
                    Param = GlobalVariable.TGlobalVariable.BconTimeStamp,
                    Text = "TimeStamp: %d"
                }
            }
        };

        [XmlIgnore] public override string TypeName => iBeacon;

        /// <summary>
        /// This element provide definition for range of Major and Minor values of the beacons.
        /// Use only beacons inside that range.
        /// 
        /// The beacon outside the range will be droped and timeout event will be fired
        /// </summary>
        public BeaconsRange BeaconsRange
        {
            get { return m_beaconsRange; }
            set
            {
                // Rewiring happens only when a different object is assigned. The old range is
                // unsubscribed and detached from this parent before the new one is attached, so it
                // no longer drives this module's validation.
                if (!ReferenceEquals(m_beaconsRange, value))
                {
                    if (m_beaconsRange != null)
                    {
                        m_beaconsRange.PropertyChanged -= BeaconsRangeOnPropertyChanged;
                        m_beaconsRange.SetParent(null);
                    }
                    m_beaconsRange = value;
                    m_beaconsRange.PropertyChanged += BeaconsRangeOnPropertyChanged;
                    m_beaconsRange.SetParent(this);
                    OnPropertyChanged(nameof(BeaconsRange));
                }
                m_beaconsRange = value;
            }
        }

        private void BeaconsRangeOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Any edit inside the range revalidates it through this module and reports the range
            // property as changed.
            OnValidated(m_beaconsRange.Validate());
            OnPropertyChanged(nameof(BeaconsRange));
        }

        [XmlAttribute]
        public TControl iBeaconChangeEventPriority
        {
            get { return m_iBeaconChangeEventPriority; }
            set
            {
                m_iBeaconChangeEventPriority = value;
                OnPropertyChanged(nameof(iBeaconChangeEventPriority));
            }
        }

        [XmlAttribute]
        public TControl iBeaconTimeoutEventPriority
        {
            get { return m_iBeaconTimeoutEventPriority; }
            set
            {
                m_iBeaconTimeoutEventPriority = value;
                OnPropertyChanged(nameof(iBeaconTimeoutEventPriority));
            }
        }

        [XmlAttribute]
        public ushort iBeaconTimeout
        {
            // Converts the stored milliseconds back to seconds. For example, 20000 ms reads as 20.
            get { return (ushort) (m_bconTimeoutMs / 1000); }
            set
            {
                // The uint cast keeps the product in range: the largest ushort, 65535, gives
                // 65535000 ms.
                m_bconTimeoutMs = value * (uint) 1000;
                OnPropertyChanged(nameof(iBeaconTimeout));
            }
        }

        [XmlAttribute]
        public byte iBeaconRSSI
        {
            get { return m_beaconRssi; }
            set
            {
                // Notification fires only on a real change, unlike the two priority setters, which
                // notify on every assignment.
                if (m_beaconRssi != value)
                {
                    m_beaconRssi = value;
                    OnPropertyChanged(nameof(iBeaconRSSI));
                }
            }
        }

        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput != value)
                {
                    m_enableDebugOutput = value;
                    OnPropertyChanged(nameof(EnableDebugOutput));
                }
            }
        }

        /// <summary>
        /// These are assigned only in IncludeInternal, so they are null before the module is
        /// included.
        /// </summary>
        internal SwiftElGlobalVariable BeaconMajor { get; private set; }

        internal SwiftElGlobalVariable BeaconMinor { get; private set; }
        internal SwiftElGlobalVariable BeaconRssi { get; private set; }

        internal void AddChangeEvent(SwiftElConfiguration cfg, SwiftElHandler handler)
        {
            // The handler is wrapped in an execute call with the Any prerequisite and appended to
            // the change handler's function list. It therefore runs whenever the change handler
            // runs.
            m_beaconChangedHandler.SwiftFuns.Add(handler.ElFunExecute(PrerequisiteToContinue.Any));
        }

        internal void AddChangeEvent(SwiftElConfiguration cfg, SwiftElFunction function)
        {
            m_beaconChangedHandler.SwiftFuns.Add(function);
        }

        internal void AddLostEvent(SwiftElConfiguration cfg, SwiftElHandler handler)
        {
            // Appended to the lost handler, which runs when the timer restarted by the report
            // handlers expires.
            m_bconTimeoutHandler.SwiftFuns.Add(handler.ElFunExecute(PrerequisiteToContinue.Any));
        }

        internal void AddLostEvent(SwiftElConfiguration cfg, SwiftElFunction function)
        {
            m_bconTimeoutHandler.SwiftFuns.Add(function);
        }

        internal SwiftElConditionGlobalLogical ElConHasntBeacons()
        {
            // The lost handler writes 0 to the stored RSSI, so zero here means no beacon is
            // currently held.
            return BeaconRssi.ElConEqual(0u);
        }

        internal SwiftElConditionGlobalLogical ElConHasBeacons()
        {
            return BeaconRssi.ElConGreater(0u);
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // The RSSI variable acts as a marker that this module is already included. Without
            // this guard, a second call would add the variables and handlers again.
            if (cfg.GlobalVariables.Contains(BeaconRssiName))
            {
                return cfg;
            }

            BeaconMajor = cfg.GlobalVariables.Add(BeaconMajorVariableName, TPackAlgorithm.LeUInt16);
            BeaconMinor = cfg.GlobalVariables.Add(BeaconMinorVariableName, TPackAlgorithm.LeUInt16);
            // The raw byte is a negative dBm value; 256 minus it gives the magnitude. For example,
            // 200 becomes 56, i.e. -56 dBm.
            BeaconRssi = cfg.GlobalVariables.Add(BeaconRssiName,
                TPackAlgorithm.Byte); // actually signed int8: -120...-21; 0 value for "LOST" event
            var lBeaconTimeStamp = cfg.GlobalVariables.Add("iBeacon.TimeStampU16",
                TPackAlgorithm.LeUInt16);
            var lBeaconLostCtr = cfg.GlobalVariables.Add("iBeacon.LostCtrU8",
                TPackAlgorithm.Byte);
            var lBeaconTxPower = cfg.GlobalVariables.Add("iBeacon.PowerU8",
                TPackAlgorithm.LeUInt16);

            // These two must be built first: every handler created below embeds
            // m_beaconChangedHandler or m_bconTimeoutHandler.
            BeaconChangeEvent(cfg);
            BconTimeoutHandler(cfg, BeaconMajor, BeaconMinor, BeaconRssi);
            var checkBconTimeStampHandler = CheckBconTimeStampHandler(cfg, lBeaconTimeStamp, lBeaconLostCtr,
                lBeaconTxPower);
            // User variables 1 and 2 hold the freshly reported major and minor while the report
            // handler runs. They are cast so the filter and ID handlers can compare against them
            // as readable variables.
            var id1 = TGlobalRWVariable.UserVariable1;
            var id2 = TGlobalRWVariable.UserVariable2;
            var checkBeaconIdFilter =
                CheckBeaconIdFilter(cfg, (GlobalVariable.TGlobalVariable) id1, (GlobalVariable.TGlobalVariable) id2);
            var checkBeaconHandler =
                CheckBeaconId(cfg, checkBconTimeStampHandler, (GlobalVariable.TGlobalVariable) id1,
                    (GlobalVariable.TGlobalVariable) id2);
            var checkBeaconRssi = CheckBeaconRssi(cfg, lBeaconLostCtr, lBeaconTxPower, lBeaconTimeStamp);

            // Runs for each beacon report. It first increments the lost counter, then splits
            // BconId into major in UV1 and minor in UV2. For example, 196615 gives major 3 and
            // minor 7. It runs the ID filter, then the same-beacon check.
            var elBeacon88 = new SwiftElHandler
            {
                SwiftFuns =
                {
                    lBeaconLostCtr.ElFunGet(TGlobalRWVariable.UserVariable1),
                    GlobalRwVariableExtensions.ElFunInc(TGlobalRWVariable.UserVariable1),
                    lBeaconLostCtr.ElFunSet(GlobalVariable.TGlobalVariable.UserVariable1),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable1,
                        GlobalVariable.TGlobalVariable.BconId),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable1, 65536),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable2,
                        GlobalVariable.TGlobalVariable.BconId),
                    GlobalRwVariableExtensions.ElFunAnd(TGlobalRWVariable.UserVariable2, 65535),
                    checkBeaconIdFilter.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted), //check ID filter
                    checkBeaconHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable1, 256),
                    GlobalRwVariableExtensions.ElFunAdd(TGlobalRWVariable.UserVariable1,
                        GlobalVariable.TGlobalVariable.BconTxPower),
                    GlobalRwVariableExtensions.ElFunSub(TGlobalRWVariable.UserVariable1,
                        GlobalVariable.TGlobalVariable.BconRssi),
                    lBeaconTxPower.ElFunGet(TGlobalRWVariable.UserVariable2),
                    GlobalRwVariableExtensions.ElFunAdd(TGlobalRWVariable.UserVariable2, 256),
                    GlobalRwVariableExtensions.ElFunSub(TGlobalRWVariable.UserVariable2, BeaconRssi),
                    GlobalRwVariableExtensions.ElFunAdd(TGlobalRWVariable.UserVariable2, lBeaconLostCtr),
                    checkBeaconRssi.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted),
                    m_bconTimeoutHandler.ElFunRestart(m_bconTimeoutMs),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable1, 0),
                    m_beaconChangedHandler.ElFunExecute(PrerequisiteToContinue.Any)
                }
            };

            // Converts the positive threshold to the raw byte form. For example, 90 gives 166, so
            // only reports with a byte of at least 166 (−90 dBm or stronger) pass. At the default
            // of 120 no condition is added.
            var constBeaconRssi = (byte)(256 - m_beaconRssi);
            if (m_beaconRssi < 120)
            {
                elBeacon88.SwiftConditions.Add(GlobalVariableExtensions.ElConGreaterOrEqual(GlobalVariable.TGlobalVariable.BconRssi, (uint) constBeaconRssi));
            }

            // The report handler goes into the beacon handler list, while the helper handlers go
            // into the shared pool and run only when called from it.
            cfg.SwiftBconHandlers.Add(elBeacon88);
            if (m_enableDebugOutput)
            {
                cfg.SwiftBconHandlers.Add(m_bconDebugHandler);
            }

            return cfg;
        }

        /// <summary>
        /// Handles a report from the beacon already held. It acts only if the timestamp differs
        /// from the stored one. It restarts the lost timer and resets the lost counter, then
        /// refreshes all stored beacon values.
        /// </summary>
        private SwiftElHandler CheckBconTimeStampHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable bconTimeStampU16,
            SwiftElGlobalVariable bconLostCtrU8, SwiftElGlobalVariable bconPowerU8)
        {
            var elBeacon80 = new SwiftElHandler
            {
                Name = CreateStrongName("CheckTimeStamp"),
                SwiftConditions =
                {
                    GlobalVariableExtensions.ElConNotEqual(GlobalVariable.TGlobalVariable.BconTimeStamp,
                        bconTimeStampU16)
                },
                SwiftFuns =
                {
                    m_bconTimeoutHandler.ElFunRestart(m_bconTimeoutMs),
                    BeaconRssi.ElFunGet(GlobalVariable.TGlobalRWVariable.UserVariable1),
                    bconLostCtrU8.ElFunSet(0u),

                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable4, GlobalVariable.TGlobalVariable.BconId),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable4, 65536),
                    BeaconMajor.ElFunSet(GlobalVariable.TGlobalRWVariable.UserVariable4),
                    BeaconMinor.ElFunSet(GlobalVariable.TGlobalVariable.BconId),
                    BeaconRssi.ElFunSet(GlobalVariable.TGlobalVariable.BconRssi),
                    bconPowerU8.ElFunSet(GlobalVariable.TGlobalVariable.BconTxPower),
                    bconTimeStampU16.ElFunSet(GlobalVariable.TGlobalVariable.BconTimeStamp),
                    m_beaconChangedHandler.ElFunExecute(PrerequisiteToContinue.Any)
                }
            };
            cfg.SwiftHandlersPool.Add(elBeacon80);
            return elBeacon80;
        }

        /// <summary>
        /// Builds a handler whose conditions test the reported major/minor in the given variables.
        /// A range adds four inclusive bounds; a single beacon adds two equalities. If neither
        /// applies, no conditions are added.
        /// </summary>
        private SwiftElHandler CheckBeaconIdFilter(SwiftElConfiguration cfg,
            GlobalVariable.TGlobalVariable major, GlobalVariable.TGlobalVariable minor)
        {
            var rval = new SwiftElHandler {Name = CreateStrongName("CheckBeaconIdFilter")};

            if (BeaconsRange.IsRange())
            {
                rval.SwiftConditions.Add(major.ElConGreaterOrEqual((uint) BeaconsRange.MajorMinValue));
                rval.SwiftConditions.Add(major.ElConLessOrEqual((uint) BeaconsRange.MajorMaxValue));
                rval.SwiftConditions.Add(minor.ElConGreaterOrEqual((uint) BeaconsRange.MinorMinValue));
                rval.SwiftConditions.Add(minor.ElConLessOrEqual((uint) BeaconsRange.MinorMaxValue));
            }
            else if (BeaconsRange.IsSingle())
            {
                rval.SwiftConditions.Add(major.ElConEqual((uint) BeaconsRange.MajorMinValue));
                rval.SwiftConditions.Add(minor.ElConEqual((uint) BeaconsRange.MinorMinValue));
            }

            cfg.SwiftHandlersPool.Add(rval);
            return rval;
        }

        /// <summary>
        /// Matches when the stored major and minor equal the reported ones in UV1/UV2. Only then
        /// does it call the timestamp check, so a different beacon falls through to the RSSI
        /// comparison.
        /// </summary>
        private SwiftElHandler CheckBeaconId(SwiftElConfiguration cfg, SwiftElHandler checkBconTimeStampHandler,
            GlobalVariable.TGlobalVariable major, GlobalVariable.TGlobalVariable minor)
        {
            var elBeacon88_81 = new SwiftElHandler
            {
                Name = CreateStrongName("CheckId"),
                SwiftConditions = {BeaconMajor.ElConEqual(major), BeaconMinor.ElConEqual(minor)},
                SwiftFuns = {checkBconTimeStampHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted)}
            };
            cfg.SwiftHandlersPool.Add(elBeacon88_81);
            return elBeacon88_81;
        }

        /// <summary>
        /// Adopts the reported beacon when its path loss in UV1 is smaller than the biased stored
        /// value in UV2. For example, new loss 56 against stored loss 66 plus counter 0 switches
        /// beacons. It resets the lost counter and overwrites every stored value.
        /// </summary>
        private SwiftElHandler CheckBeaconRssi(SwiftElConfiguration cfg, SwiftElGlobalVariable bconLostCtrU8,
            SwiftElGlobalVariable bconPowerU8, SwiftElGlobalVariable bconTimeStampU16)
        {
            var elBeacon88_819 = new SwiftElHandler
            {
                Name = "iBeacon.CheckRssi",
                SwiftConditions = {GlobalVariableExtensions.ElConLess( GlobalVariable.TGlobalVariable.UserVariable1, GlobalVariable.TGlobalVariable.UserVariable2)},
                SwiftFuns =
                {
                    /*UV1 - new rssi*/
                    /*UV2 - old rssi*/
                    //Rssi is changed.
                    bconLostCtrU8.ElFunSet(0u),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable4, GlobalVariable.TGlobalVariable.BconId),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable4, 65536),
                    BeaconMajor.ElFunSet(GlobalVariable.TGlobalRWVariable.UserVariable4),
                    BeaconMinor.ElFunSet(GlobalVariable.TGlobalVariable.BconId),
                    BeaconRssi.ElFunSet(GlobalVariable.TGlobalVariable.BconRssi),
                    bconPowerU8.ElFunSet(GlobalVariable.TGlobalVariable.BconTxPower),
                    bconTimeStampU16.ElFunSet(GlobalVariable.TGlobalVariable.BconTimeStamp)
                }
            };
            cfg.SwiftHandlersPool.Add(elBeacon88_819);
            return elBeacon88_819;
        }

        /// <summary>
        /// Built as the lost event. It zeroes the stored RSSI, which makes ElConHasntBeacons true.
        /// It then rebuilds the combined ID in UV4 as major × 65536 OR minor, and traces it
        /// together with the now-zero RSSI.
        /// </summary>
        private void BconTimeoutHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable bconMajor,
            SwiftElGlobalVariable bconMinor, SwiftElGlobalVariable bconRssiU8)
        {
            m_bconTimeoutHandler = new SwiftElHandler
            {
                Name = CreateStrongName("LostEvent"),
                SwiftFuns =
                {
                    bconRssiU8.ElFunSet(0u),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable4, bconMajor),
                    GlobalRwVariableExtensions.ElFunMult(TGlobalRWVariable.UserVariable4, 65536),
                    GlobalRwVariableExtensions.ElFunOr(TGlobalRWVariable.UserVariable4, bconMinor),
                    new SwiftElFuncTraceUserEventW2VarParam
                    {
                        Event = SwiftElFuncTraceUserEventW2VarParam.EventW2Variable.IndoorData,
                        Control = iBeaconTimeoutEventPriority,
                        Param1 = TGlobalRWVariable.UserVariable4,
                        Param2 = bconRssiU8
                    }
                }
            };
            cfg.SwiftHandlersPool.Add(m_bconTimeoutHandler);
        }

        /// <summary>
        /// The UV1 == 0 condition lets callers decide whether the change event fires by what they
        /// leave in UV1. The trace reports the raw BconId and RSSI of the current report.
        /// </summary>
        private void BeaconChangeEvent(SwiftElConfiguration cfg)
        {
            m_beaconChangedHandler = new SwiftElHandler
            {
                Name = CreateStrongName("ChangeEvent"),
                SwiftConditions = {GlobalVariableExtensions.ElConEqual(GlobalVariable.TGlobalVariable.UserVariable1, 0u)},
                SwiftFuns =
                {
                    new SwiftElFuncTraceUserEventW2VarParam
                    {
                        Event = SwiftElFuncTraceUserEventW2VarParam.EventW2Variable.IndoorData,
                        Control = iBeaconChangeEventPriority,
                        Param1 = GlobalVariable.TGlobalVariable.BconId,
                        Param2 = GlobalVariable.TGlobalVariable.BconRssi
                    }
                }
            };
            cfg.SwiftHandlersPool.Add(m_beaconChangedHandler);
        }

        public static SwiftElBconModule GetInstance(SwiftElConfiguration cfg)
        {
            // Throws if the module is absent, since the cast or the lookup fails. Call
            // CheckInstance first when presence is unknown.
            return (SwiftElBconModule) cfg.Modules[iBeacon];
        }

        public static bool CheckInstance(SwiftElConfiguration cfg)
        {
            return cfg.Modules.Contains(iBeacon);
        }
    }
}
