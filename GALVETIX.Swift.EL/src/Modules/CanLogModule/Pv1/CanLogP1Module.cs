/*
 * Turns the configured CAN log values into firmware handlers and global memory for a
 * configuration, and yields null when the values or the memory budget do not allow it. Each value
 * receives an index into one shared array of BeUInt32 slots and adds its own parser handlers.
 * Those handlers set bits in a trigger mask variable. When serial-port data arrives, the data
 * handler runs every parser and continues only if the mask is nonzero. It then writes a header and
 * the mask, walks the mask bit by bit to pack the flagged array slots, emits a trace event and
 * clears the masks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1
{
    /// <summary>
    /// HandlersPool and m_memory are rebuilt on every IncludeInternal call, so a module can be
    /// included again into a fresh configuration.
    /// </summary>
    public class CanLogP1Module : SwiftElConfigurationModule
    {

        #region TimerHandling

        internal static readonly string TimerHandlerName = "CanLog.Timer";


        #endregion

        #region Xml

        private ushort m_maxDataBufferSize;
        private int  m_timerPeriod;
        private bool m_powerSource;
        private bool m_debug;

        public const string CanLog = "CanLog";
        internal const string MemValuesArrayName = "CanLogValues";

        [XmlAttribute]
        public ushort MaxDataBufferSize
        {
            get { return m_maxDataBufferSize; }
            set
            {
                m_maxDataBufferSize = value;
                OnPropertyChanged("MaxDataBufferSize");
            }
        }

        [XmlAttribute]
        public int MainTimerPeriod
        {
            get { return m_timerPeriod; }
            set
            {
                m_timerPeriod = value;
                OnPropertyChanged("MainTimerPeriod");
            }
        }

        public ObservableCollection<CanLogValue> UsedValues { get; }

        [XmlAttribute]
        public bool PowerSource
        {
            get { return m_powerSource; }
            set
            {
                m_powerSource = value;
                OnPropertyChanged("PowerSource");
            }
        }

        [XmlAttribute]
        public bool Debug
        {
            get { return m_debug; }
            set
            {
                m_debug = value;
                OnPropertyChanged("Debug");
            }
        }


        #endregion

        /// <summary>
        /// Index 0 holds the trigger mask that the data handler reads and reports. Both entries are
        /// allocated as BeUInt32 globals and reset to 0 after each report.
        /// </summary>
        internal readonly string[] MaskVariables = { "TriggerMaskOffset", "TriggerMaskExOffset" };
        private readonly List<SwiftElGlobalVariable> m_memory = new List<SwiftElGlobalVariable>();
        /// <summary>
        /// Collects handlers created during IncludeInternal, both by the values and by the pack
        /// helpers, and copies them into the configuration's handler pool.
        /// </summary>
        internal readonly List<SwiftElContainer> HandlersPool = new List<SwiftElContainer>();
        /// <summary>
        /// Set to AddToReportAndTransmit when Debug is true during IncludeInternal, and nothing in
        /// this class sets it back.
        /// </summary>
        private TControl m_reportTransmitControl = TControl.AddToReport;

        public CanLogP1Module()
        {
            PowerSource = false;
            MaxDataBufferSize = 255;
            MainTimerPeriod = 300;
            UsedValues = new ObservableCollection<CanLogValue>();
            UsedValues.CollectionChanged += UsedValues_CollectionChanged;
        }

        [XmlIgnore]
        public override string TypeName
        {
            get { return CanLog; }
        }

        /// <summary>
        /// Keeps each value's Owner in step with membership, assigning this module on insertion and
        /// null on removal.
        /// </summary>
        private void UsedValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (object item in e.NewItems)
                    ((CanLogValue)item).Owner = this;
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (object item in e.OldItems)
                    ((CanLogValue)item).Owner = null;
            }
        }

        /// <summary>
        /// Nothing is added to config before the memory check passes, so a null return leaves the
        /// configuration unchanged.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration config)
        {
            if (config == null)
                throw new ArgumentNullException("config");
            if (UsedValues.Count == 0)
                return null;
            // A value with no send trigger makes the whole module unusable rather than being
            // skipped.
            if (UsedValues.Any(val => val.Trigger == SendTrigger.None))
                return null;

            // Extended values are left out of eventMask, so their bits are never inverted into the
            // skip mask below.
            IEnumerable<CanLogValue> maskedValues = UsedValues.Where(v => v.CanLogEventType != CanLogEventTypes.ExtendedValue);
            uint eventMask = 0;
            foreach (CanLogValue value in maskedValues)
                eventMask |= (uint)value.CanLogEventType;

            m_memory.Clear();
            HandlersPool.Clear();
            foreach (string maskVariable in MaskVariables)
                m_memory.Add(new SwiftElGlobalVariable { Name = maskVariable, VariableType = TPackAlgorithm.BeUInt32 });

            // One slot per value, and canlog_parser numbers VariableIndex from 0 to match these
            // slots.
            var valuesArray = new SwiftElGlobalMemoryArray
            {
                Name = MemValuesArrayName,
                VariableType = TPackAlgorithm.BeUInt32,
                Lenth = (ushort)UsedValues.Count
            };
            m_memory.Add(valuesArray);

            // The module's globals plus what the configuration already uses must fit in 1024 units
            // of GetValueSize, otherwise the module is dropped.
            if (m_memory.Sum(m => m.GetValueSize()) + config.GlobalVariables.UsedMemorySize > 1024)
                return null;

            if (Debug)
                m_reportTransmitControl = TControl.AddToReportAndTransmit;

            // The timer check and restart handlers are built only when at least one value uses the
            // ByMainTimer flag.
            bool useMainTimer = UsedValues.Any(canLogProp => canLogProp.Trigger.HasFlag(SendTrigger.ByMainTimer));
            SwiftElHandler parser = canlog_parser(config, useMainTimer);

            // Accepts only serial-port data. After running the parser it loads the trigger mask
            // into UserVariable1 and stops unless c_greaterZeroHandler ran, meaning the mask is
            // nonzero. UserVariable4 becomes mask XOR eventMask, which marks the slots to skip. It
            // then writes 18, 0 and the mask as a Uintvar to the transmit stream and rewinds the
            // value array stream.
            var dataHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    new SwiftElConditionLogicalDataSource
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Source = DataTransport.SerialPort
                    },
                },
                SwiftFuns =
                {
                    parser.ElFunExecute(PrerequisiteToContinue.Any),
                    new SwiftElExtFuncGetVariable { Register = TGlobalRWVariable.UserVariable1, Variable = MaskVariables[0] },
                    c_greaterZeroHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted),
                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable4, TGlobalVariable.UserVariable1),
                    GlobalRwVariableExtensions.ElFunXor(TGlobalRWVariable.UserVariable4, eventMask),
                    new SwiftElFuncAllocDataBufMaxLen(),
                    new SwiftElFuncToTxDataStream { Variable = 18u },
                    new SwiftElFuncToTxDataStream { Variable = 0u },
                    new SwiftElFuncToTxDataStream { Algorithm = TPackAlgorithm.Uintvar, Variable = TGlobalVariable.UserVariable1 },
                    new SwiftElExtFuncResetStream { Variable = valuesArray.Name },
                },
            };

            SwiftElHandler packByMaskHandler = pack_by_mask(valuesArray);
            SwiftElHandler packReportHandler = pack_report(packByMaskHandler);
            // The report handler repeats while its condition holds, shifting the masks right each
            // pass until UserVariable1 reaches 0.
            dataHandler.SwiftFuns.Add(packReportHandler.ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted));
            dataHandler.SwiftFuns.Add(new SwiftElFuncResizeDataBuf());
            dataHandler.SwiftFuns.Add(new SwiftElFuncTraceEvent
            {
                Control = m_reportTransmitControl,
                Event = GALVETIX.Swift.EL.Enums.SwiftEvents.TEvent.VarLenDebugData
            });
            // Both masks are cleared after the report, so the next report contains only triggers
            // that occur after this one.
            dataHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable { Value = 0u, Variable = MaskVariables[0] });
            dataHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable { Value = 0u, Variable = MaskVariables[1] });

            foreach (SwiftElGlobalVariable variable in m_memory)
                config.GlobalVariables.Add(variable);

            // The timer handler's condition compares UserVariable1 with itself, so it is always
            // true. The restart handler starts it with MainTimerPeriod multiplied by 1000, for
            // example 300 gives 300000, but only when it is not already running.
            if (useMainTimer)
            {
                var timerHandler = new SwiftElHandler
                {
                    Name = TimerHandlerName,
                    SwiftConditions =
                    {
                        GlobalVariableExtensions.ElConEqual(TGlobalVariable.UserVariable1, TGlobalVariable.UserVariable1),
                    },
                };
                config.SwiftHandlersPool.Add(timerHandler);

                var restartTimerHandler = new SwiftElHandler
                {
                    Name = "restartTimerHandler",
                    SwiftConditions = { timerHandler.ElConNotStarted() },
                    SwiftFuns = { timerHandler.ElFunStart((uint)(MainTimerPeriod * 1000)) },
                };
                config.SwiftHandlersPool.Add(restartTimerHandler);
                dataHandler.SwiftFuns.Add(restartTimerHandler.ElFunExecute(PrerequisiteToContinue.Any));
            }

            // These static handlers are the same instances in every configuration that includes
            // this module.
            config.SwiftHandlersPool.Add(CanLogValue.ComparerHandler);
            config.SwiftHandlersPool.Add(CanLogValue.CheckValueHandler);
            config.SwiftHandlersPool.Add(c_greaterZeroHandler);
            config.SwiftHandlersPool.Add(c_skipEmptyHandler);
            foreach (SwiftElContainer container in HandlersPool)
                config.SwiftHandlersPool.Add(container);

            config.SwiftReceivedDataHandlers.Add(dataHandler);

            // When enabled, a start handler sets output pin Pout16.
            if (m_powerSource)
                power_source_control(config);

            return config;
        }

        /// <summary>
        /// Runs only when bit 0 of UserVariable1 is set. It reads the next BeUInt32 from the user
        /// data stream and writes it out as a Uintvar.
        /// </summary>
        private SwiftElHandler pack_by_mask(SwiftElGlobalMemoryArray canLogValuesArray)
        {
            var handler = new SwiftElHandler
            {
                Name = "packByMaskHandler",
                SwiftConditions =
                {
                    GlobalVariableExtensions.ElConHasFlag(TGlobalVariable.UserVariable1, 1u),
                },
                SwiftFuns =
                {
                    new SwiftElFuncValueFromUserDataStream { Variable = TGlobalVariable.UserVariable2, Algorithm = canLogValuesArray.VariableType },
                    new SwiftElFuncToTxDataStream { Algorithm = TPackAlgorithm.Uintvar, Variable = TGlobalVariable.UserVariable2 },
                },
            };
            HandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// One pass per mask bit. It skips or packs the current slot, then halves UserVariable1 and
        /// UserVariable4. For example, mask 0b101 with eventMask 0b111 gives skip mask 0b010. The
        /// first pass packs slot 0. The second skips 4 bytes. The third packs the next slot, and
        /// the loop then ends with the mask at 0.
        /// </summary>
        private SwiftElHandler pack_report(SwiftElHandler packByMaskHandler)
        {
            var handler = new SwiftElHandler
            {
                Name = "packReportHandler",
                SwiftConditions =
                {
                    GlobalVariableExtensions.ElConGreater(TGlobalVariable.UserVariable1, 0u),
                },
                SwiftFuns =
                {
                    c_skipEmptyHandler.ElFunExecute(PrerequisiteToContinue.Any),
                    packByMaskHandler.ElFunExecute(PrerequisiteToContinue.Any),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable1, 2u),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable4, 2u),
                },
            };
            HandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// The parser is added to the pool before the values add their steps to it.
        /// </summary>
        private SwiftElHandler canlog_parser(SwiftElConfiguration config, bool useMainTimer)
        {
            List<CanLogValue> values = UsedValues.ToList();
            // Values are sorted before indexing, so VariableIndex follows the sort order, not the
            // insertion order in UsedValues.
            values.Sort();
            ushort index = 0;
            var parser = new SwiftElHandler { Name = TypeName + ".Parser" };
            config.SwiftHandlersPool.Add(parser);
            if (useMainTimer)
                config.SwiftHandlersPool.Add(CanLogValue.TimerCheckHandler);

            foreach (CanLogValue value in values)
            {
                value.VariableIndex = index++;
                value.Add(parser, HandlersPool);
            }
            return parser;
        }

        private void power_source_control(SwiftElConfiguration configuration)
        {
            configuration.SwiftStartHandlers.Add(new SwiftElFuncSetOutputPins
            {
                Control = TOutputPinsControl.SetOutputPins,
                Pins = { SwiftOutputPins.Pout16 }
            });
        }

        #region Null string replace

        /// <summary>
        /// When bit 0 of the skip mask is set, it advances UserDataBufOffset by 4, the size of one
        /// BeUInt32 slot, so an untriggered slot is passed over without being sent.
        /// </summary>
        private static readonly SwiftElHandler c_skipEmptyHandler = new SwiftElHandler
        {
            Name = "skipEmptyHandler",
            SwiftConditions =
                {
                    GlobalVariableExtensions.ElConHasFlag(TGlobalVariable.UserVariable4, 1),
                },
            SwiftFuns =
                {
                    GlobalRwVariableExtensions.ElFunAdd(TGlobalRWVariable.UserDataBufOffset, 4),
                },
        };

        /// <summary>
        /// It has no functions and serves only as a gate: callers that continue on
        /// HandlerHasExecuted proceed only when UserVariable1 is nonzero.
        /// </summary>
        private static readonly SwiftElHandler c_greaterZeroHandler = new SwiftElHandler
        {
            Name = "notNulHandler",
            SwiftConditions =
                {
                    GlobalVariableExtensions.ElConNotEqual(TGlobalVariable.UserVariable1, 0),
                },
        };


        #endregion

    }
}
