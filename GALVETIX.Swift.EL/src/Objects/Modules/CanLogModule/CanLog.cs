/*
 * Turns a list of logged values into handlers, global memory and async-task timers inside a
 * SwiftElConfiguration. Use first checks the values, reserves two mask variables and a BeUInt32
 * array with one slot per value, and then lets each value, in sorted order, add its own parser
 * handler to HandlersPool. The shared DataRcvHandler runs when data arrives from DataTransport. It
 * reads the first mask variable, walks its bits from low to high through packReportHandler to pack
 * the matching stored values into a transmit buffer, emits that buffer as a trace event and clears
 * both masks. Optional timer, power-pin and request handlers are added afterwards, and the result
 * is the configuration's validation outcome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions;

// ReSharper disable InconsistentNaming

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
    /// <summary>
    /// Log monitor values to internal memory, report and transmit data.
    /// </summary>
    public class CanLog : SwiftElConfigurationModule
    {
        /// <summary>
        /// Backing field of the obsolete DataSendingMethod setting; the constructor sets it to
        /// ReportBuffer.
        /// </summary>
        private DataSendingMethods m_dataSendingMethod;

        /// <summary>
        /// Data sending method.
        /// </summary>
        [Obsolete]
        public enum DataSendingMethods
        {
            /// <summary>
            /// Every value divided by own natural block, in the order defined by priority attribute.
            /// </summary>
            ReportParams,
            /// <summary>
            /// Values in one stream. Uintvar variable indicates value.
            /// </summary>
            ReportBuffer,
            /// <summary>
            /// Dedicated message type. Values in one stream. Uintvar variable indicates value.
            /// </summary>
            CustomMessage,
        }

        /// <summary>
        /// Data sending method.
        /// <para>Every value divided by own natural block, in the order defined by priority attribute.</para>
        /// <para>Values in one stream. Uintvar variable indicates value.</para>
        /// </summary>
        [NotUsedInUI]
        [XmlAttribute]
        public DataSendingMethods DataSendingMethod
        {
            get { return m_dataSendingMethod; }
            set { m_dataSendingMethod = value; OnPropertyChanged("DataSendingMethod"); }
        }

        private ushort m_maxDataBufferSize;
        /// <summary>
        /// Maximum output stream used, bytes.
        /// <para>With small buffer size, the module may not packet all needed data values.</para>
        /// </summary>
        [XmlAttribute]
        public ushort MaxDataBufferSize
        {
            get { return m_maxDataBufferSize; }
            set { m_maxDataBufferSize = value; OnPropertyChanged("MaxDataBufferSize"); }
        }

        /// <summary>
        /// Period in seconds: Use passes it as SecondsTimeout to both the start handler and
        /// restartTimerHandler of the module's async task.
        /// </summary>
        private int m_timerPeriod;
        /// <summary>
        /// Main timer period.
        /// </summary>
        [XmlAttribute]
        public int MainTimerPeriod
        {
            get { return m_timerPeriod; }
            set { m_timerPeriod = value; OnPropertyChanged("MainTimerPeriod"); }
        }

        /// <summary>
        /// When set, Use also calls AddRequestProcessor after the receive handler is registered.
        /// </summary>
        private bool m_requestSupported;
        /// <summary>
        /// Support remote data requests.
        /// </summary>
        [XmlAttribute]
        public bool RequestSupported
        {
            get { return m_requestSupported; }
            set { m_requestSupported = value; OnPropertyChanged("RequestSupported"); }
        }

        /// <summary>
        /// Values used for log.
        /// </summary>
        public ObservableCollection<CanLogValue> UsedValues { get; private set; }

        /// <summary>
        /// When set, Use adds a start handler that sets output pin PoutSwb.
        /// </summary>
        private bool m_powerSource;
        /// <summary>
        /// Is module used to indicate power source.
        /// </summary>
        [XmlAttribute]
        public bool PowerSource
        {
            get { return m_powerSource; }
            set { m_powerSource = value; OnPropertyChanged("PowerSource"); }
        }

        /// <summary>
        /// Debug mode.
        /// <para>Develop features, should be not used in production release.</para>
        /// </summary>
        [XmlAttribute]
        public bool Debug
        {
            get { return m_debug; }
            set { m_debug = value; OnPropertyChanged("Debug"); }
        }

        /// <summary>
        /// Read by Use: it adds a SaveToMemory trace of received data at the head of DataRcvHandler
        /// and switches the final report event to AddToReportAndTransmit.
        /// </summary>
        private bool m_debug;

        /// <summary>
        /// Data transport the data is received from.
        /// </summary>
        [XmlIgnore]
        [NotUsedInUI]
        [XmlAttribute]
        public DataTransport DataTransport { get; set; }

        /// <summary>
        /// TMER check handler.
        /// </summary>
        internal SwiftElHandler TmerCheckHandler { get; private set; }
        /// <summary>
        /// Data receive handler.
        /// </summary>
        internal SwiftElHandler DataRcvHandler { get; private set; }

        /// <summary>
        /// Masks variables.
        /// </summary>
        internal string[] MaskVariables = {"TriggerMaskOffset", "TriggerMaskExOffset"};

        /// <summary>
        /// Memory.
        /// </summary>
        internal List<SwiftElContainer> Memory = new List<SwiftElContainer>();

        /// <summary>
        /// Handlers pool.
        /// </summary>
        internal List<SwiftElContainer> HandlersPool = new List<SwiftElContainer>();
        /// <summary>
        /// Handler 1, skip empty value.
        /// </summary>
        static readonly SwiftElHandler m_skipEmptyHandler = new SwiftElHandler
        {
            Name = "skipEmptyHandler",
            SwiftConditions = { new SwiftElConditionLogical { FirstOperand = TGlobalVariable.UserVariable4, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And, SecondOperand = 1 } },
            SwiftFuns = { new SwiftElFuncArithmeticWConst { Variable = TGlobalRWVariable.UserDataBufOffset, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc, Param = 4} },
        };

        /// <summary>
        /// Command handler 1.
        /// </summary>
        protected static readonly SwiftElHandler GreaterZeroHandler = new SwiftElHandler
        {
            Name = "notNulHandler",
            SwiftConditions = { new SwiftElConditionLogical { FirstOperand = TGlobalVariable.UserVariable1, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual, SecondOperand = 0 } },
        };

        /// <summary>
        /// Name of the global BeUInt32 array that holds one saved value per logged entry, indexed
        /// by VariableIndex; values and the packing handlers refer to it only by this name.
        /// </summary>
        internal const string c_memValuesArrayName = "CanLogValues";

        /// <summary>
        /// Constructor.
        /// </summary>
        public CanLog()
        {
            // Defaults: ReportBuffer sending, no power pin, a 255-byte buffer limit, a 300-second
            // timer period and serial port transport.
            DataSendingMethod = DataSendingMethods.ReportBuffer;
            PowerSource = false;
            MaxDataBufferSize = 255;
            MainTimerPeriod = 300;
            DataTransport = DataTransport.SerialPort;
            UsedValues = new ObservableCollection<CanLogValue>();
            // Subscribing here gives every value added later this module as its parent through
            // SetParent.
            UsedValues.CollectionChanged += UsedValues_CollectionChanged;
        }

        private void UsedValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removals and resets carry no new items, so only additions are handled.
            if ((e.NewItems == null) || (e.NewItems.Count <= 0)) return;
            foreach (var x in e.NewItems)
            {
                // Items that are not SwiftElConfigurationObject are skipped without error.
                var d = x as SwiftElConfigurationObject;
                if (d != null)
                {
                    d.SetParent(this);
                }
            }
        }

        /// <summary>
        /// Use swift module.
        /// </summary>
        /// <param name="config">SWIFT UserSpace configuration.</param>
        [XmlIgnore]
        public override string TypeName => nameof(CanLog);

        /// <summary>
        /// Adds the module to the given configuration and returns it whether or not Use succeeded.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            Use(configuration);
            return configuration;
        }

        public override bool Use(SwiftElConfiguration config)
        {
            // An empty value list, or any value without a send trigger, rejects the module before
            // anything is built.
            if (UsedValues.Count == 0)
            {
                return false;
            }
            if(UsedValues.Any(val => val.Trigger == SendTrigger.None))
            {
                return false;
            }
            // Lazy query: it is enumerated only when changeMask is built below, and it leaves out
            // ExtendedValue entries.
            var ordinaryLogVals = UsedValues.Where(v => v.CanLogEventType != CanLogEventTypes.ExtendedValue);
            foreach (var monitString in MaskVariables)
            {
                // Both mask variables are reserved first, so they come before the values array in
                // Memory and are added to config in that order.
                Memory.Add(new SwiftElGlobalVariable{Name = monitString, VariableType = TPackAlgorithm.BeUInt32});
            }

            // A task timer is needed only if at least one value is sent by the main timer.
            var isAnyTimer = UsedValues.Any(canLogProp => canLogProp.Trigger.HasFlag(SendTrigger.ByMainTimer));
            byte asyncTaskId = 0;
            if (isAnyTimer)
            {
                // Scans timer conditions already in the configuration and takes the id one above
                // the highest task id found as this module's task id. If no timers exist the
                // id stays 0.
                foreach (SwiftElHandler handlers in config.SwiftAsyncTaskHandlers)
                {
                    foreach (var conditionsCont in handlers.SwiftConditions)
                    {
                        var conds = conditionsCont as SwiftElConditionTimers;
                        if (conds != null)
                        {
                            foreach (var t in conds.Timers)
                            {
                                if (asyncTaskId <= t)
                                {
                                    asyncTaskId = (byte)(t + 1);
                                }
                            }
                        }
                    }
                }
                // Task ids above 32 are rejected; for example, an existing timer 32 gives id 33,
                // and Use returns false.
                if (asyncTaskId > 32)
                {
                    return false;
                }
            }
            // Runs once at start and launches the module's async task with a timeout of
            // MainTimerPeriod seconds.
            var startHandler = new SwiftElHandler
            {
                SwiftFuns =
                {
                    new SwiftElFuncSetAsyncTask
                    {
                        TaskId = asyncTaskId,
                        AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Restart,
                        SecondsTimeout = MainTimerPeriod
                    }
                },
            };

            #region Timer Handler
            // Increments UserVariable3 when the module's task has stopped; it is put in the pool
            // only when a timer is used.
            TmerCheckHandler = new SwiftElHandler
            {
                Name = "TmerCheckHandler",
                SwiftConditions = { new SwiftElConditionAsyncTasksStopped 
                { Timers = { asyncTaskId }} },
                SwiftFuns = {new SwiftElFuncUnaryArithmetic
                    {Variable = TGlobalRWVariable.UserVariable3, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc}},
            };
            // Restarts the stopped task for another MainTimerPeriod; DataRcvHandler calls it after
            // each report when a timer is used.
            var restartTimerHandler = new SwiftElHandler
            {
                Name = "restartTimerHandler",
                SwiftConditions = { new SwiftElConditionAsyncTasksStopped { Timers = { asyncTaskId } } },
                SwiftFuns =
                {
                    new SwiftElFuncSetAsyncTask
                    {
                        SecondsTimeout = MainTimerPeriod,
                        AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Restart,
                        TaskId = asyncTaskId
                    }
                }
            };
            #endregion Timer Handler

            // Debug upgrades the final trace event at the end of DataRcvHandler from AddToReport
            // to AddToReportAndTransmit.
            if(Debug)
            {
                m_reportTransmitControl = TControl.AddToReportAndTransmit;
            }

            #region Data acquisition Handler
            // Created before the values loop because value types such as CanLogEnumerableValue
            // append their handler calls to the owning module's DataRcvHandler while building
            // parsers; it fires only for data whose source equals DataTransport.
            DataRcvHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    new SwiftElConditionLogicalDataSource
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Source = DataTransport
                    }
                },
            };
            if(Debug)
            {
                // Added first, so the raw received data is saved before any parsing.
                DataRcvHandler.SwiftFuns.Add(new SwiftElFuncTraceEvent{Control = TControl.SaveToMemory, Event = EL.Enums.SwiftEvents.TEvent.VarLenDebugData});
            }
            // One BeUInt32 slot per value, ExtendedValue entries included; VariableIndex below
            // selects the slot.
            Memory.Add(new SwiftElGlobalMemoryArray { Name = c_memValuesArrayName, VariableType = TPackAlgorithm.BeUInt32, Lenth = (ushort)UsedValues.Count });
            var sortedValues = UsedValues.ToList();
            // List.Sort uses CanLogValue's own comparison; the resulting order fixes each value's
            // slot and the order of its calls in DataRcvHandler.
            sortedValues.Sort();
            ushort index = 0;
            foreach (var tag in sortedValues)
            {
                // Indexes run from 0 to Count-1 in sorted order, so three values get slots 0, 1
                // and 2.
                tag.VariableIndex = index++;
                var handler = tag.Add(HandlersPool);
                // A value that cannot build its handler rejects the whole module; handlers already
                // added to HandlersPool stay there.
                if (handler == null)
                {
                    return false;
                }
            }
            // After every value's parser call, the first mask variable is loaded into
            // UserVariable1, and the handler stops unless the mask is non-zero
            // (GreaterZeroHandler, pooled as notNulHandler).
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncGetVariable{Register = TGlobalRWVariable.UserVariable1, Variable = MaskVariables[0]});
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool{ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted, HandlerName = GreaterZeroHandler.Name});
            uint changeMask = 0;
            // changeMask gets the bits of every event type used by a non-extended value, taken
            // from the enum's numeric value.
            foreach (var item in ordinaryLogVals)
            {
                changeMask |= (uint) item.CanLogEventType;
            }
            // UserVariable4 becomes mask XOR changeMask; for example, mask 0b101 with changeMask
            // 0b001 gives 0b100, so bit 0 is set only where the mask and changeMask differ.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable { Variable = TGlobalRWVariable.UserVariable4, Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, Param = TGlobalVariable.UserVariable1 });
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = TGlobalRWVariable.UserVariable4, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalXor, Param = changeMask });
            // Opens a transmit buffer at its maximum length; the resize step after packing cuts it
            // to the bytes written.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncAllocDataBufMaxLen());
            // Report header: a fixed BeUInt16 constant, followed by the mask itself as Uintvar.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncValueToTxDataStream{Algorithm = TPackAlgorithm.BeUInt16, Value = 4608});
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncVariableToTxDataStream{Algorithm = TPackAlgorithm.Uintvar, Variable = TGlobalVariable.UserVariable1});
            // Rewinds the values array stream, so the reads in packByMaskHandler start from the
            // array's beginning.
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncResetStream { Variable = c_memValuesArrayName });
            #endregion Data acquisition Handler

            #region packByMaskHandler
            // When bit 0 of the current mask is set, reads the next element of the values stream
            // into UserVariable2 and appends it as Uintvar.
            var packByMaskHandler = new SwiftElHandler
            {
                Name = "packByMaskHandler",
                SwiftConditions =
                {
                    new SwiftElConditionLogical
                    {FirstOperand = TGlobalVariable.UserVariable1, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And, SecondOperand = 1}
                },
                SwiftFuns =
                {
                    new SwiftElExtFuncReadStream
                    {
                        Variable = c_memValuesArrayName,
                        Register = TGlobalRWVariable.UserVariable2
                    },
                    new SwiftElFuncVariableToTxDataStream{Variable = TGlobalVariable.UserVariable2, Algorithm = TPackAlgorithm.Uintvar},
                },
            };
            HandlersPool.Add(packByMaskHandler);
            #endregion packByMaskHandler

            #region packReportHandler
            // One step of the mask walk, run while UserVariable1 > 0: skipEmptyHandler adds 4 to
            // UserDataBufOffset when bit 0 of UserVariable4 is set, packByMaskHandler packs when
            // bit 0 of the mask is set, and then both registers shift right by halving.
            var packReportHandler = new SwiftElHandler
            {
                Name = "packReportHandler",
                SwiftConditions =
                {
                    new SwiftElConditionLogical
                    {FirstOperand = TGlobalVariable.UserVariable1, Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater, SecondOperand = 0},
                },
                SwiftFuns =
                {
                    new SwiftElFuncExecuteHandlerFromPool{HandlerName = m_skipEmptyHandler.Name},
                    new SwiftElFuncExecuteHandlerFromPool{HandlerName = packByMaskHandler.Name},
                    new SwiftElFuncArithmeticWConst {Variable = TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div, Param = 2},
                    new SwiftElFuncArithmeticWConst {Variable = TGlobalRWVariable.UserVariable4, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div, Param = 2},
                }
            };
            HandlersPool.Add(packReportHandler);
            #endregion packReportHandler
            // Repeats packReportHandler while its condition holds; for example, mask 5 (0b101)
            // gives steps at 5, 2 and 1, packs at 5 and 1, and then stops at 0.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool{ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.WhileHandlerHasExecuted, HandlerName = packReportHandler.Name});
            // Shrinks the buffer to UserDataBufOffset, the length reached after packing.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncResizeDataBuf { NewDataLenght = new SwiftElParam { Variable = TGlobalVariable.UserDataBufOffset } });
            // Emits the packed buffer as a VarLenDebugData event, reported and, in Debug, also
            // transmitted.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncTraceEvent{Control = m_reportTransmitControl, Event = EL.Enums.SwiftEvents.TEvent.VarLenDebugData});
            // Both masks are zeroed after each report, so the next receive packs only what is
            // flagged after this point.
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable { Value = new SwiftElParam { ParamValue = 0 }, Variable = MaskVariables[0] });
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable { Value = new SwiftElParam { ParamValue = 0 }, Variable = MaskVariables[1] });

            // The module's own variables plus those already in config may not exceed a total of
            // 256 as measured by GetUsedMemorySize; Use adds nothing to config before this check.
            var memoryLenth = SwiftElGlobalVariable.GetUsedMemorySize(Memory);
            var globalVarLenth = SwiftElGlobalVariable.GetUsedMemorySize(config.GlobalVariables);
            if(memoryLenth + globalVarLenth > 256)
            {
                return false;
            }
            foreach (var item in Memory)
            {
                config.GlobalVariables.Add((SwiftElGlobalVariable)item);
            }
            if (isAnyTimer)
            {
                config.SwiftHandlersPool.Add(restartTimerHandler);
                // ContinueIf Any lets DataRcvHandler go on whether or not the task had stopped.
                DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                    {
                        ContinueIf =
                            SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                        HandlerName = restartTimerHandler.Name
                    });
                config.SwiftStartHandlers.Add(startHandler);
                config.SwiftHandlersPool.Add(TmerCheckHandler);
            }
            // The shared static handlers are added to the pool on every Use call; other handlers
            // call them by Name, so those names must match the pooled ones.
            config.SwiftHandlersPool.Add(CanLogValue.CompererHandler);
            config.SwiftHandlersPool.Add(CanLogValue.CheckValueHandler);
            config.SwiftHandlersPool.Add(GreaterZeroHandler);
            config.SwiftHandlersPool.Add(m_skipEmptyHandler);
            foreach (var item in HandlersPool)
            {
                config.SwiftHandlersPool.Add(item);
            }
            // The receive handler is registered after everything it calls by name is already in
            // the pool.
            config.SwiftReceivedDataHandlers.Add(DataRcvHandler);
            if(m_powerSource)
            {
                PowerSourceControl(config);
            }
            if(m_requestSupported)
            {
                AddRequestProcessor(config);
            }
            // Success depends on the whole configuration passing validation, not only on this
            // module's parts.
            return config.Validate().IsValidly;
        }

        /// <summary>
        /// Adds a start handler that sets output pin PoutSwb when the configuration starts.
        /// </summary>
        private void PowerSourceControl(SwiftElConfiguration configuration)
        {
            var handler = new SwiftElHandler
            {
                SwiftFuns =
                {
                    new SwiftElFuncSetOutputPin{Control = SwiftElFuncSetOutputPin.TOutputPinControl.SetOutputPins, Pins = { SwiftOutputPins.PoutSwb}},
                }
            };
            configuration.SwiftStartHandlers.Add(handler);
        }
        [Obsolete("Not tested")]
        private void AddRequestProcessor(SwiftElConfiguration configuration)
        {
            var reqCond = new SwiftElConditionLogicalDataSource
            {
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                Source = DataTransport.Radio
            };
            var requestHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    reqCond
                },
                SwiftFuns =
                {
                    new SwiftElFuncValueFromRxDataStream
                    {
                        Algorithm = TPackAlgorithm.BeUInt24, 
                        Variable = TGlobalRWVariable.UserVariable1
                    },
                    new SwiftElFuncArithmeticWConst
                    {
                        Variable = TGlobalRWVariable.UserVariable2,
                        Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Set,
                        Param = 0x120001
                    },
                    new SwiftElFuncExecuteHandlerFromPool
                    {
                        ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted,
                        HandlerName = ""
                    }
                },
            };
            configuration.SwiftReceivedDataHandlers.Add(requestHandler);
        }

        /// <summary>
        /// Report and transmit control.
        /// </summary>
        private TControl m_reportTransmitControl = TControl.AddToReport;
    }
}
