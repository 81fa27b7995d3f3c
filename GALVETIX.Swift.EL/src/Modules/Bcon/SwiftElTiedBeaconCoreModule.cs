/*
 * Generates the event-language handlers that tie the radio to a single beacon and report when that
 * tie starts, is lost or ends. IncludeInternal adds global variables for the tied major and minor,
 * a state byte, the last processed timestamp, a candidate id and a detection counter. It then
 * builds pooled handlers and one beacon handler that runs on each new reading. That handler splits
 * the id, optionally filters it by the configured range, then tries the return-from-lost,
 * presence, registration-confirm and registration-count steps in turn. State 0 is untied, 1 tied
 * and 3 lost. The static Add* methods append named handlers to the registered, deregistration and
 * lost handlers, so IncludeInternal must have run on the same configuration first.
 */
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Modules.Bcon
{

    [XmlType("TiedBeaconCore")]
    public class SwiftElTiedBeaconCoreModule : SwiftElConfigurationModule, IEnableDebugOutput
    {
        public const string  TiedBeaconCore = "TiedBeaconCore";

        public SwiftElTiedBeaconCoreModule()
        {
            // Goes through the Beacons setter, so the change subscription and the parent link
            // exist from construction on; m_beacons is still null here, so nothing is unhooked.
            Beacons = new BeaconsRange();
        }

        /// <summary>
        /// Shown while a candidate is being counted: the first two as headers in regions 2 and 3,
        /// the third as the format for the running count in region 4, each for the seek time in
        /// seconds.
        /// </summary>
        [XmlAttribute]
        public string DetectionString1 { get; set; } = "Token detection";
        [XmlAttribute] public string DetectionString2 { get; set; } = "Please wait...";
        [XmlAttribute] public string DetectionString3 { get; set; } = "Count: %x";

        public override string TypeName => TiedBeaconCore;




        /// <summary>
        /// Stored threshold that BconRssi must reach or exceed in the registration, confirmation
        /// and back-from-lost conditions; the public property exposes 256 minus this value.
        /// </summary>
        private byte m_beaconRssi = 190;
        [XmlAttribute]
        public byte MinBeaconRssi
        {
            // Example: the stored default 190 reads as 66, and setting 66 stores 190. A larger
            // MinBeaconRssi gives a lower stored threshold. Setting 0 gives 256, which the byte
            // cast wraps to 0, so every reading passes.
            get { return (byte)(256 - m_beaconRssi); }
            set
            {
                var newValue = (byte)(256 - value);
                if (m_beaconRssi != newValue)
                {
                    m_beaconRssi = newValue;
                    OnPropertyChanged(nameof(MinBeaconRssi));
                }
            }
        }


        /// <summary>
        /// Seek time in milliseconds. Each counted detection restarts the registration timer with
        /// it, and the detection texts use it, in seconds, as their display time.
        /// </summary>
        private uint m_bconSeekTimeMs = 10000;
        [XmlAttribute] public ushort BeaconSeekTime
        {
            get { return (ushort)(m_bconSeekTimeMs / 1000); }
            set
            {
                // The ushort is promoted before multiplying, so even 65535 seconds (65,535,000 ms)
                // fits, and the comparison with the uint field is exact.
                if (m_bconSeekTimeMs != value * 1000)
                {
                    m_bconSeekTimeMs = (uint)value * 1000;
                    OnPropertyChanged(nameof(BeaconSeekTime));
                }

            }
        }



        private BeaconsRange m_beacons;

        /// <summary>
        /// The setter unhooks the old range's change event and parent link before it hooks the new
        /// range, so edits to a replaced range no longer reach this module.
        /// </summary>
        public BeaconsRange Beacons
        {
            get { return m_beacons; }
            set
            {
                if (m_beacons != value)
                {
                    if (m_beacons != null)
                    {
                        m_beacons.PropertyChanged -= beacons_property_changed;
                        m_beacons.SetParent(null);
                    }

                    m_beacons = value;

                    m_beacons.PropertyChanged += beacons_property_changed;
                    m_beacons.SetParent(this);
                    OnPropertyChanged(nameof(Beacons)); 
                
                }
                m_beacons = value;
            }
        }
        /// <summary>
        /// The four bound properties write straight through to the current range and raise a
        /// notification on every set, even when the value is unchanged. They read m_beacons, so
        /// Beacons must not be null.
        /// </summary>
        [XmlAttribute]
        public ushort MajorMaxValue
        {
            get { return m_beacons.MajorMaxValue; }
            set
            {
                m_beacons.MajorMaxValue = value;
                OnPropertyChanged(nameof(MajorMaxValue));
            }
        }
        [XmlAttribute]
        public ushort MajorMinValue
        {
            get { return m_beacons.MajorMinValue; }
            set
            {
                m_beacons.MajorMinValue = value;
                OnPropertyChanged(nameof(MajorMinValue));
            }
        }
        [XmlAttribute]
        public ushort MinorMaxValue
        {
            get { return m_beacons.MinorMaxValue; }
            set
            {
                m_beacons.MinorMaxValue = value;
                OnPropertyChanged(nameof(MinorMaxValue));
            }
        }
        [XmlAttribute]
        public ushort MinorMinValue
        {
            get { return m_beacons.MinorMinValue; }
            set
            {
                m_beacons.MinorMinValue = value;
                OnPropertyChanged(nameof(MinorMinValue));
            }
        }

        /// <summary>
        /// Lost timeout in milliseconds. CheckPresence restarts the lost timer with it, and the
        /// debug display shows it in seconds.
        /// </summary>
        private uint m_bconTimeoutMs = 60000;

        [XmlAttribute]
        public uint BeaconLostTimeout
        {
            get { return m_bconTimeoutMs / 1000; }
            set
            {
                m_bconTimeoutMs = value * 1000;
                OnPropertyChanged(nameof(BeaconLostTimeout));
            }
        }

        /// <summary>
        /// The static Add* methods look handlers up by these names, so they must match the Name
        /// given to the corresponding handlers built below.
        /// </summary>
        static readonly string c_beaconRegisteredHandlerName = "TiedBeaconCore.BeaconRegistered";
        static readonly string c_beaconLostTimerName = "TiedBeaconCore.BeaconLostTimer";
        internal static readonly string DeallocateHandlerName = "TiedBeaconCore.State";

        bool m_enableDebugOutput = false;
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
        /// If the major variable already exists, the module counts as included, and a second call
        /// returns the configuration unchanged rather than adding duplicate variables and handlers.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            var testForExist = "TiedBeaconCore.bconMajor";
            if (cfg.GlobalVariables.Contains(testForExist)) return cfg;

            // bconMajor and bconMinor hold the tied beacon; bconTimeU16 holds the last processed
            // timestamp; state holds 0, 1 or 3; detectedBeacon holds the full id of the current
            // candidate; detectCtr counts its readings.
            var bconMajor = cfg.GlobalVariables.Add("TiedBeaconCore.bconMajor",
                TPackAlgorithm.BeUInt16);
            var bconMinor = cfg.GlobalVariables.Add("TiedBeaconCore.bconMinor",
                TPackAlgorithm.BeUInt16);

            var paramTime = cfg.GlobalVariables.Add("TiedBeaconCore.bconTimeU16",
                TPackAlgorithm.BeUInt16);

            var state = cfg.GlobalVariables.Add("TiedBeaconCore.state",
                TPackAlgorithm.Byte);
            var detectedBeacon = cfg.GlobalVariables.Add("TiedBeaconCore.detectedBeacon",
                TPackAlgorithm.BeUInt32);
            var detectCtr = cfg.GlobalVariables.Add("TiedBeaconCore.detectCtr",
                TPackAlgorithm.Byte);

            // The report and lost-timer handlers are built first because the later handlers call
            // them. UserVariable1 serves as scratch for packing the report id and for counting.
            var h_send = SendReportHandler(cfg, bconMajor, bconMinor, state, TGlobalRWVariable.UserVariable1);
            var beaconLostTimerH = BeaconLostTimerHandler(cfg, h_send, state);

            DeallocateHandler(cfg, bconMajor, bconMinor, h_send, beaconLostTimerH, state);

            // Fires only when the timestamp differs from the stored one, so each reading is
            // handled once. The id is then split: UserVariable2 = id / 65536 and UserVariable3 =
            // id & 65535. For example, id 327687 gives 5 and 7.
            var bconHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    TGlobalVariable.BconTimeStamp.ElConNotEqual(paramTime),
                },
                SwiftFuns =
                {
                    paramTime.ElFunSet(TGlobalVariable.BconTimeStamp),
                    TGlobalRWVariable.UserVariable2.ElFunSet(TGlobalVariable.BconId),
                    TGlobalRWVariable.UserVariable2.ElFunDiv(65536),
                    TGlobalRWVariable.UserVariable3.ElFunSet(TGlobalVariable.BconId),
                    TGlobalRWVariable.UserVariable3.ElFunAnd(65535),
                },
            };//bcon beaconHandler

            // With no range configured, every id reaches the rest of the chain. With a range, the
            // check is added with HandlerHasExecuted as the prerequisite to continue, so
            // out-of-range readings stop here and leave the candidate and counter alone.
            if (!m_beacons.IsEmpty())
            {
                var hRange = ValidateRangeHandler(cfg, TGlobalRWVariable.UserVariable2, TGlobalRWVariable.UserVariable3);
                bconHandler.SwiftFuns.Add(hRange.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted));
            }

            // Ties the beacon by setting state 1 and sending a report. AddRegisteredHandler
            // appends more steps here, and they run after the report.
            var bcon_registeredHandler = new SwiftElHandler
            {
                Name = c_beaconRegisteredHandlerName,
                SwiftFuns =
                {
                    state.ElFunSet(1),
                    h_send.ElFunExecute(PrerequisiteToContinue.Any),
                },
            };//bcon confirmed handler
            cfg.SwiftHandlersPool.Add(bcon_registeredHandler);

            // Reties the beacon when, in the lost state, a reading of the tied major and minor is
            // at or above the RSSI threshold. Weaker readings of it fall through to CheckPresence.
            var bconBackFromLossHandler = new SwiftElHandler
            {
                Name = "TiedBeaconCore.backFromLost",
                SwiftConditions =
                {
                    state.ElConEqual(3),
                    bconMajor.ElConEqual(TGlobalRWVariable.UserVariable2),
                    bconMinor.ElConEqual(TGlobalRWVariable.UserVariable3),
                    TGlobalVariable.BconRssi.ElConGreaterOrEqual(m_beaconRssi)
                },
                SwiftFuns =
                {
                    bcon_registeredHandler.ElFunExecute(PrerequisiteToContinue.Any),
                },
            };
            cfg.SwiftHandlersPool.Add(bconBackFromLossHandler);

            // Every later step uses HandlerHasNotExecuted as its prerequisite to continue, so a
            // reading that one step handles goes on to none of the later ones.
            bconHandler.SwiftFuns.Add(bconBackFromLossHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));

            var hPresent = CheckPresenceHandler(cfg, bconMajor, bconMinor, state, beaconLostTimerH,
                TGlobalRWVariable.UserVariable2,
                TGlobalRWVariable.UserVariable3);
            bconHandler.SwiftFuns.Add(hPresent.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));

            // Fires only if it is not restarted within the seek time. In state 0 it drops the
            // candidate and the counter, plays a tone and shows NOT DETECTED.
            var registrationTimer = new SwiftElHandler
            {
                Name = "TiedBeaconCore.registrationTimer",
                SwiftConditions =
                {
                    state.ElConEqual(0),
                },
                SwiftFuns =
                {
                    detectedBeacon.ElFunSet(0),
                    detectCtr.ElFunSet(0),
                    ToneIdentifiers.PA_RESET.ElFunPlay(),
                    "NOT DETECTED".ElFunDisplayHdr(TDisplayTextRegion.Region3, 5)
                }
            };

            cfg.SwiftHandlersPool.Add(registrationTimer);
            // Trace for a new id X in state 0. The first reading matches neither this step nor
            // RegisterBeacon, because detected differs from X, so the trailing steps store X with
            // count 0. Readings 2 to 6 pass RegisterBeacon and raise the count to 1 through 5.
            // Reading 7 meets the count of at least 5 and ties X. This step is placed before
            // registration so the confirming reading is not counted as well.
            var hRegVal = ValidateRegistrationHandler(cfg, detectedBeacon, state, registrationTimer, bconMajor, bconMinor,
                TGlobalRWVariable.UserVariable2, TGlobalRWVariable.UserVariable3, detectCtr, bcon_registeredHandler);
            bconHandler.SwiftFuns.Add(hRegVal.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));

            var hReg = RegistrationHandler(cfg, detectedBeacon, state, registrationTimer, detectCtr, TGlobalRWVariable.UserVariable1);
            bconHandler.SwiftFuns.Add(hReg.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));


            // Reached only when no earlier step handled the reading. The reading becomes the new
            // candidate with count 0, so a different id, or X below the RSSI threshold, starts the
            // count over.
            bconHandler.SwiftFuns.Add(detectedBeacon.ElFunSet(TGlobalVariable.BconId));
            bconHandler.SwiftFuns.Add(detectCtr.ElFunSet(0));
            cfg.SwiftBconHandlers.Add(bconHandler);

            return cfg;
        }

        /// <summary>
        /// Range bounds are inclusive; a single beacon is matched against the min values.
        /// IncludeInternal calls this only for a non-empty range, and an empty range throws
        /// RenderException.
        /// </summary>
        SwiftElHandler ValidateRangeHandler(SwiftElConfiguration cfg, TGlobalRWVariable major, TGlobalRWVariable minor)
        {
            var h = new SwiftElHandler
            {
                Name = CreateStrongName("validateRange"),
            };

            if (m_beacons.IsRange())
            {
                h.SwiftConditions.Add(major.ElConGreaterOrEqual(m_beacons.MajorMinValue));
                h.SwiftConditions.Add(major.ElConLessOrEqual(m_beacons.MajorMaxValue));
                h.SwiftConditions.Add(minor.ElConGreaterOrEqual(m_beacons.MinorMinValue));
                h.SwiftConditions.Add(minor.ElConLessOrEqual(m_beacons.MinorMaxValue));
            }
            else if (m_beacons.IsSingle())
            {
                h.SwiftConditions.Add(major.ElConEqual(m_beacons.MajorMinValue));
                h.SwiftConditions.Add(minor.ElConEqual(m_beacons.MinorMinValue));
            }
            else
            {
                throw new RenderException(this, $"BeaconsRange {m_beacons} is empty");
            }
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }

        /// <summary>
        /// In any non-zero state, a reading of the tied major and minor restarts the lost timer.
        /// RSSI is not checked here, so weak readings also keep the beacon present, or hold off a
        /// repeat lost report while in state 3.
        /// </summary>
        SwiftElHandler CheckPresenceHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable bconMajor,
            SwiftElGlobalVariable bconMinor, SwiftElGlobalVariable state, SwiftElHandler beaconLostTimerHandler,
            TGlobalRWVariable major, TGlobalRWVariable minor)
        {
            var h = new SwiftElHandler
            {
                Name = "TiedBeaconCore.CheckPresence",
                SwiftConditions =
                {
                    state.ElConNotEqual(0),
                    major.ElConEqual(bconMajor),
                    minor.ElConEqual(bconMinor),
                },
                SwiftFuns =
                {
                    beaconLostTimerHandler.ElFunRestart(m_bconTimeoutMs),
                },
            };//in range handler

            // The debug id stays on screen for the lost timeout in seconds, for example 60 with
            // the default 60000 ms.
            if (m_enableDebugOutput)
            {
                h.SwiftFuns.Add(PrintElDebug);
                h.SwiftFuns.Add(TGlobalVariable.BconId.ElFunDisplay(TDisplayTextRegion.Region2, (ushort)(m_bconTimeoutMs / 1000), "DEBUG ID: %x"));
                h.SwiftFuns.Add(ToneIdentifiers.D_MED_RANCH_NORM.ElFunPlay());
            }
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }

        /// <summary>
        /// Counts readings of the candidate at or above the threshold. The counter is copied into
        /// tmp, incremented there and copied back, and tmp is also shown as the count. Restarting
        /// the registration timer on each count keeps it from firing while a steady run lasts.
        /// </summary>
        SwiftElHandler RegistrationHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable detected,
            SwiftElGlobalVariable state, SwiftElHandler registrationTimer, SwiftElGlobalVariable detectCtr, TGlobalRWVariable tmp)
        {
            var seekTimeSec = (ushort) (m_bconSeekTimeMs / 1000);
            var h = new SwiftElHandler
            {
                Name = "TiedBeaconCore.RegisterBeacon",
                SwiftConditions =
                {
                    state.ElConEqual(0),
                    detected.ElConEqual(TGlobalVariable.BconId),
                    TGlobalVariable.BconRssi.ElConGreaterOrEqual(m_beaconRssi)
                },
                SwiftFuns =
                {
                    registrationTimer.ElFunRestart(m_bconSeekTimeMs),
                    tmp.ElFunSet(detectCtr),
                    tmp.ElFunInc(),
                    detectCtr.ElFunSet(tmp),
                    ToneIdentifiers.PA_BK_PRIORITY.ElFunPlay(),
                    DetectionString1.ElFunDisplayHdr(TDisplayTextRegion.Region2, seekTimeSec),
                    DetectionString2.ElFunDisplayHdr(TDisplayTextRegion.Region3, seekTimeSec),
                    tmp.ElFunDisplay(TDisplayTextRegion.Region4, seekTimeSec, DetectionString3)
                },
            };//reg handler
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }


        /// <summary>
        /// The detected-not-zero condition stops a cleared candidate from matching an id of 0. The
        /// stored candidate is split the same way as the reading, into major and minor. It is then
        /// zeroed so a later untie starts counting fresh. The three regions that RegisterBeacon
        /// filled are closed before the registered handler runs.
        /// </summary>
        SwiftElHandler ValidateRegistrationHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable detected,
            SwiftElGlobalVariable state, SwiftElHandler registrationTimerHandler, SwiftElGlobalVariable bconMajor,
            SwiftElGlobalVariable bconMinor, TGlobalRWVariable majorTmp, TGlobalRWVariable minorTmp,
            SwiftElGlobalVariable detectCtr, SwiftElHandler registeredActionHandler)
        {
            var h = new SwiftElHandler
            {
                Name = CreateStrongName("validateRegistration"),
                SwiftConditions =
                {
                    state.ElConEqual(0),
                    detected.ElConNotEqual(0),
                    detected.ElConEqual(TGlobalVariable.BconId),
                    TGlobalVariable.BconRssi.ElConGreaterOrEqual(m_beaconRssi),
                    detectCtr.ElConGreaterOrEqual(5),
                },
                SwiftFuns =
                {
                    registrationTimerHandler.ElFunStop(),
                    majorTmp.ElFunSet(detected),
                    majorTmp.ElFunDiv(65536),
                    minorTmp.ElFunSet(detected),
                    minorTmp.ElFunAnd(65535),
                    detected.ElFunSet(0),
                    bconMajor.ElFunSet(majorTmp),
                    bconMinor.ElFunSet(minorTmp),
                    new SwiftElFuncCloseDisplay() { DisplayRegion = TDisplayTextRegion.Region2 },
                    new SwiftElFuncCloseDisplay() { DisplayRegion = TDisplayTextRegion.Region3 },
                    new SwiftElFuncCloseDisplay() { DisplayRegion = TDisplayTextRegion.Region4 },
                    registeredActionHandler.ElFunExecute(PrerequisiteToContinue.Any),
                },
            };//reg handler
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }

        /// <summary>
        /// iBeacon_lost_to handler
        /// </summary>
        static SwiftElHandler BeaconLostTimerHandler(SwiftElConfiguration cfg,
            SwiftElHandler sendReportHandler,SwiftElGlobalVariable state)
        {
            // Started only through restarts from CheckPresence, so it fires after a full timeout
            // with no reading of the tied beacon. It sets the lost state 3 and reports;
            // AddLostHandler appends more steps after these.
            var h = new SwiftElHandler
            {
                Name = c_beaconLostTimerName,
                SwiftFuns =
                {
                    state.ElFunSet(0x03),
                    sendReportHandler.ElFunExecute(PrerequisiteToContinue.Any),
                },
            };
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }


        /// <summary>
        /// send EL report handler
        /// </summary>
        static SwiftElHandler SendReportHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable bconMajor,
            SwiftElGlobalVariable bconMinor, SwiftElGlobalVariable state, TGlobalRWVariable tmp)
        {
            // Allocates a buffer and writes two fixed values and then the state. It packs the tied
            // id as major * 65536 | minor (major 5, minor 7 gives 327687) as a Uintvar. It then
            // trims the buffer to the transmit offset, so the trim must follow the last write, and
            // raises a trace event for report and priority transmit.
            var h = new SwiftElHandler
            {
                Name = "TiedBeaconCore.SendReport",
                SwiftFuns =
                {
                    new SwiftElFuncAllocDataBufMaxLen(),
                    new SwiftElFuncToTxDataStream { Variable = 20 },
                    new SwiftElFuncToTxDataStream { Variable = 0 },
                    new SwiftElFuncToTxDataStream { Variable = state },
                    tmp.ElFunSet(bconMajor),
                    tmp.ElFunMult(65536),
                    tmp.ElFunOr(bconMinor),
                    new SwiftElFuncToTxDataStream { Variable = tmp, Algorithm = TPackAlgorithm.Uintvar },
                    new SwiftElFuncResizeDataBuf { NewDataLenght = TGlobalVariable.TxBufOffset },
                    new SwiftElFuncTraceEvent { Event = SwiftEvents.TEvent.VarLenDebugData, Control = TControl.AddToReportAndPriorityTransmit },
                },
            };
            cfg.SwiftHandlersPool.Add(h);
            return h;
        }


        /// <summary>
        /// iBeacon_deregistration_to handler
        /// </summary>
        static void DeallocateHandler(SwiftElConfiguration cfg, SwiftElGlobalVariable bconMajor,
            SwiftElGlobalVariable bconMinor, SwiftElHandler sendReportHandler, SwiftElHandler beaconLostTimerHandler, SwiftElGlobalVariable state)
        {
            // Acts only when state is not 0. Stopping the lost timer first keeps it from later
            // setting state 3. The report is sent before major and minor are cleared, so it
            // carries state 0 together with the beacon that was tied.
            var h = new SwiftElHandler
            {
                Name = DeallocateHandlerName,
                SwiftConditions =
                {
                    state.ElConNotEqual(0x00),
                },
                SwiftFuns =
                {
                    beaconLostTimerHandler.ElFunStop(),
                    state.ElFunSet(0x00),
                    sendReportHandler.ElFunExecute(PrerequisiteToContinue.Any),
                    bconMajor.ElFunSet(0x00),
                    bconMinor.ElFunSet(0x00),
                },
            };
            cfg.SwiftHandlersPool.Add(h);
        }

        /// <summary>
        /// All three Add* methods append a call-by-name step to a built-in handler, so added
        /// handlers run after its own steps, in the order they were added. Each throws
        /// WrongReferenceRenderException when IncludeInternal has not yet built that handler in
        /// this configuration.
        /// </summary>
        internal static void AddRegisteredHandler(SwiftElConfiguration cfg, string handlerName)
        {
            if (!cfg.SwiftHandlersPool.Contains(c_beaconRegisteredHandlerName).IsValidly)
                throw new WrongReferenceRenderException(c_beaconRegisteredHandlerName, $"iBeacon register event \"{c_beaconRegisteredHandlerName}\" is not found");

            ((SwiftElHandler)cfg.SwiftHandlersPool.First(h => h.Name.Equals(c_beaconRegisteredHandlerName))).SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = handlerName
            });
        }
        internal static void AddUnRegisteredHandler(SwiftElConfiguration cfg, string handlerName)
        {
            if (!cfg.SwiftHandlersPool.Contains(DeallocateHandlerName).IsValidly)
                throw new WrongReferenceRenderException(DeallocateHandlerName, $"iBeacon register event \"{DeallocateHandlerName}\" is not found");

            ((SwiftElHandler)cfg.SwiftHandlersPool.First(h => h.Name.Equals(DeallocateHandlerName))).SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = handlerName
            });
        }
        internal static void AddLostHandler(SwiftElConfiguration cfg, string handlerName)
        {
            if (!cfg.SwiftHandlersPool.Contains(c_beaconLostTimerName).IsValidly)
                throw new WrongReferenceRenderException(c_beaconLostTimerName, $"iBeacon lost event \"{c_beaconLostTimerName}\" is not found");

            ((SwiftElHandler)cfg.SwiftHandlersPool.First(h => h.Name.Equals(c_beaconLostTimerName))).SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                HandlerName = handlerName
            });
        }

        /// <summary>
        /// Any change inside the range is revalidated and reported as a change named BeaconsRange,
        /// not Beacons.
        /// </summary>
        void beacons_property_changed(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            OnValidated(m_beacons.Validate());
            OnPropertyChanged(nameof(BeaconsRange));
        }
    }
}
