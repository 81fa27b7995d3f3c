/*
 * A CAN logging module is built into a cloned device configuration. Each used value is given a
 * slot in a shared values array and adds its own handlers, and a serial-port receive handler is
 * assembled around them. When a trigger-mask variable is non-zero, that handler writes a report
 * header and then walks the mask bit by bit, copying the flagged stored values into the transmit
 * stream. Afterwards it clears the masks. IncludeInternal returns null whenever the module cannot
 * be included, and otherwise returns the clone with the module's variables and handlers added.
 */
using System;

using System.Collections.Generic;

// ReSharper disable InconsistentNaming
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using System.Linq;

using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.DataArrayFunctions;

using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

// ReSharper disable once CheckNamespace
namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    public class CanLogModule : SwiftElConfigurationModule
    {
        #region Constants

        public const string CanLog = "CanLog";
        /// <summary>
        /// Global array with one BeUInt32 slot per used value, indexed by each value's
        /// VariableIndex; enumerable values read and write it as well.
        /// </summary>
        internal const string c_memValuesArrayName = "CanLogValues";
        #endregion

        #region static variable
        /// <summary>
        /// Shared by every instance; when bit 0 of UserVariable4 is set it advances the user-data
        /// offset by 4, the width of one BeUInt32 slot, so one stored value is passed over without
        /// being packed.
        /// </summary>
        static readonly SwiftElHandler m_skipEmptyHandler =
            new SwiftElHandler
            {
                Name = "skipEmptyHandler",
                SwiftConditions =
                {
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElVarParam
                        {
                            Variable = GlobalVariable.TGlobalVariable.UserVariable4
                        },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And,
                        SecondOperand = new SwiftElParam
                        {
                            ParamValue = 1
                        }
                    }
                },
                SwiftFuns =
                {
                    new SwiftElFuncArithmeticWConst
                    {
                        Variable = GlobalVariable.TGlobalRWVariable.UserDataBufOffset,
                        Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc,
                        Param = 4
                    }
                }
            };
        #endregion

        #region Variable
        /// <summary>
        /// Both names become BeUInt32 global variables and both are zeroed after a report, but only
        /// the first is read to drive the report.
        /// </summary>
        internal string[] MaskVariables = { "TriggerMaskOffset", "TriggerMaskExOffset" };
        /// <summary>
        /// Memory and HandlersPool are cleared and refilled on every IncludeInternal call.
        /// </summary>
        internal List<SwiftElGlobalVariable> Memory = new List<SwiftElGlobalVariable>();
        internal List<SwiftElContainer> HandlersPool = new List<SwiftElContainer>();
        internal SwiftElHandler TmerCheckHandler { get; private set; }
        internal SwiftElHandler DataRcvHandler { get; private set; }
        private ushort m_maxDataBufferSize;
        private int m_timerPeriod;
        private bool m_powerSource;
        private bool m_debug;

        /// <summary>
        /// Starts as AddToReport and switches to AddToReportAndTransmit when Debug is true during
        /// IncludeInternal.
        /// </summary>
        private TControl m_reportTransmitControl = TControl.AddToReport;
        #endregion

        #region Property
        [XmlAttribute]
        public ushort MaxDataBufferSize { get { return m_maxDataBufferSize; } set { m_maxDataBufferSize = value; OnPropertyChanged("MaxDataBufferSize"); } }

        [XmlAttribute]
        public int MainTimerPeriod { get { return m_timerPeriod; } set { m_timerPeriod = value; OnPropertyChanged("MainTimerPeriod"); } }

        public ObservableCollection<CanLogValue> UsedValues { get; }


        [XmlAttribute]
        public bool PowerSource { get { return m_powerSource; } set { m_powerSource = value; OnPropertyChanged("PowerSource"); } }


        [XmlAttribute]
        public bool Debug { get { return m_debug; } set { m_debug = value; OnPropertyChanged("Debug"); } }
        #endregion

        #region Constructor

        public CanLogModule()
        {            
            PowerSource = false;
            MaxDataBufferSize = 0xFF;
            MainTimerPeriod = 300;
            UsedValues = new ObservableCollection<CanLogValue>();
            // The handler sets Owner on each added value, which the values need in order to reach
            // DataRcvHandler.
            UsedValues.CollectionChanged += UsedValues_CollectionChanged;
        }
        #endregion

        [XmlIgnore]
        public override string TypeName => CanLog;

        void UsedValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {

                foreach (var item in e.NewItems)
                {
                    var swiftCanLog = item as CanLogValue;
                    if (swiftCanLog != null)
                    {
                        swiftCanLog.Owner = this;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when there are no values, when any value is triggered ByRequest, when a
        /// value's Add returns null, or when the combined memory exceeds 256; all of these checks
        /// run before anything is added to the clone.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }
            SwiftElConfiguration clone = configuration.Clone();
            if (UsedValues.Count == 0)
            {
                return null;
            }
            if (UsedValues.Any(val => val.Trigger == SendTrigger.ByRequest))
            {
                return null;
            }
            // This query is lazy, so it is evaluated only in the mask loop below; ExtendedValue
            // entries are left out of valueMask but still get array slots.
            var usedValues = UsedValues.Where(v => v.CanLogEventType != CanLogEventTypes.ExtendedValue);
            Memory.Clear();
            HandlersPool.Clear();
            foreach (string maskVariabl in MaskVariables)
            {
                Memory.Add(new SwiftElGlobalVariable
                {
                    Name = maskVariabl,
                    VariableType = TPackAlgorithm.BeUInt32
                });
            }

            // The timer handlers are added to the clone only if at least one value has the
            // ByMainTimer flag.
            bool useTmerCheckHandler = UsedValues.Any(canLogProp => canLogProp.Trigger.HasFlag(SendTrigger.ByMainTimer));
            const byte timersCount = 0;
            if (useTmerCheckHandler && timersCount > 0x20)
            {
                return null;
            }
            var startTimerHandler = new SwiftElHandler();
          
            // Increments UserVariable3 each time it runs; it is registered in the pool only when a
            // timer trigger is used.
            TmerCheckHandler = new SwiftElHandler
            {
                Name = "TmerCheckHandler",
                SwiftFuns =
                {
                    new SwiftElFuncUnaryArithmetic
                    {
                        Variable = GlobalVariable.TGlobalRWVariable.UserVariable3,
                        Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc
                    }
                }
            };

            var restartTimerHandler = new SwiftElHandler
            {
                Name = "restartTimerHandler"

            };


            if (Debug)
            {
                m_reportTransmitControl = TControl.AddToReportAndTransmit;
            }

            // Handles data from the serial port. It must be created before the value loop, because
            // value parsers append their dispatch steps to it through Owner, and those steps come
            // before the mask and report steps added after the loop.
            DataRcvHandler = new SwiftElHandler
            {
                SwiftConditions =
                {
                    new SwiftElConditionLogicalDataSource
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal
                        
                        ,
                        Source = DataTransport.SerialPort
                    }
                }
            };

            if (Debug)
            {
                DataRcvHandler.SwiftFuns.Add(new SwiftElFuncTraceEvent
                {
                    Control = TControl.SaveToMemory,
                    Event = SwiftEvents.TEvent.VarLenDebugData
                });
            }
         
            // The length equals the count of UsedValues, so indices 0 through Count-1 assigned
            // below always fit.
            var ValueMemoryRecord = new SwiftElGlobalMemoryArray
            {
                Name = c_memValuesArrayName,
                VariableType = TPackAlgorithm.BeUInt32,
                Lenth = (ushort)UsedValues.Count
            };
            Memory.Add(ValueMemoryRecord);
            // The values are sorted with the default comparer before indexing, so a value's slot
            // depends on the sort order rather than the order in which it was inserted; for
            // example, three values get indices 0, 1 and 2 in sorted order.
            var usedValuesList = UsedValues.ToList();
            usedValuesList.Sort();
            ushort index = 0;
            foreach (var value in usedValuesList)
            {


                value.VariableIndex = index++;
                // A null result from any value aborts inclusion, which leaves the partly filled
                // Memory and HandlersPool unused.
                if (value.Add(HandlersPool) == null)
                {
                    return null;
                }
            }
            // Loads the first trigger mask into UserVariable1; the GreaterZeroHandler gate then
            // lets the rest of the chain run only when that mask is not 0.
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncGetVariable
            {
                Register = GlobalVariable.TGlobalRWVariable.UserVariable1,
                Variable = MaskVariables[0]
            });

            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted,
                HandlerName = GreaterZeroHandler.Name
            });

            // ORs the event-type bits of all non-extended values; for example, types 0b001 and
            // 0b010 give 0b011.
            uint valueMask = 0x0;
            foreach (var value in usedValues)
            {
                valueMask |= (uint)value.CanLogEventType;
            }
            // UserVariable4 becomes mask XOR valueMask; for mask 0b101 and valueMask 0b011 it is
            // 0b110, and it is walked bit by bit alongside UserVariable1.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable4,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                Param = GlobalVariable.TGlobalVariable.UserVariable1
            });

            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable4,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalXor,
                Param = valueMask
            });


            // Allocates the buffer and writes the fixed 0x1200 header as BeUInt16, followed by the
            // mask as Uintvar.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncAllocDataBufMaxLen());
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncValueToTxDataStream
            {
                Algorithm = TPackAlgorithm.BeUInt16,
                Value = 0x1200
            });
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncVariableToTxDataStream
            {
                Algorithm = TPackAlgorithm.Uintvar,
                Variable = GlobalVariable.TGlobalVariable.UserVariable1
            });

            // Rewinds the values-array stream so the pack loop reads slots from the first one on.
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncResetStream
            {
                Variable = ValueMemoryRecord.Name
            });
            // When bit 0 of UserVariable1 is set, it reads the next BeUInt32 from the values
            // stream into UserVariable2 and appends it as Uintvar.
            var packByMaskHandler = new SwiftElHandler
            {
                Name = "packByMaskHandler",
                SwiftConditions =
                {
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElVarParam
                        {
                            Variable = GlobalVariable.TGlobalVariable.UserVariable1
                        },
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And,
                        SecondOperand = new SwiftElParam
                        {
                            ParamValue = 1
                        }
                    }
                },
                SwiftFuns =
                {
                    new SwiftElFuncValueFromUserDataStream
                    {
                        Variable = GlobalVariable.TGlobalVariable.UserVariable2,
                        Algorithm = ValueMemoryRecord.VariableType
                    },
                    new SwiftElFuncVariableToTxDataStream
                    {
                        Variable = GlobalVariable.TGlobalVariable.UserVariable2,
                        Algorithm = TPackAlgorithm.Uintvar
                    }
                }
            };
            HandlersPool.Add(packByMaskHandler);
            // This handler runs while UserVariable1 > 0 and halves both registers each pass. With
            // UserVariable1 = 0b101 and UserVariable4 = 0b110, pass 1 skips nothing and packs;
            // pass 2 skips 4 bytes and packs nothing; pass 3 skips and packs. After that
            // UserVariable1 reaches 0 and the loop ends.
            var packReportHandler =
                new SwiftElHandler
                {
                    Name = "packReportHandler",
                    SwiftConditions =
                    {
                        new SwiftElConditionGlobalLogical
                        {
                            FirstOperand = new SwiftElVarParam
                            {
                                Variable = GlobalVariable.TGlobalVariable.UserVariable1
                            },
                            Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                            SecondOperand = new SwiftElParam
                            {
                                ParamValue = 0
                            }
                        }
                    },
                    SwiftFuns =
                {
                    new SwiftElFuncExecuteHandlerFromPool
                    {
                        HandlerName = m_skipEmptyHandler.Name
                    },
                    new SwiftElFuncExecuteHandlerFromPool
                    {
                        HandlerName = packByMaskHandler.Name
                    },
                    new SwiftElFuncArithmeticWConst
                    {
                        Variable = GlobalVariable.TGlobalRWVariable.UserVariable1,
                        Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                        Param = 2
                    },
                    new SwiftElFuncArithmeticWConst
                    {
                        Variable = GlobalVariable.TGlobalRWVariable.UserVariable4,
                        Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                        Param = 2
                    }

                }
                };
            HandlersPool.Add(packReportHandler);
            // WhileHandlerHasExecuted repeats the handler until its UserVariable1 > 0 condition
            // fails.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.WhileHandlerHasExecuted,
                HandlerName = packReportHandler.Name
            });
            // Trims the buffer to the transmit offset that the pack loop reached, so the report
            // length matches the bytes written.
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncResizeDataBuf
            {
                NewDataLenght = new SwiftElParam
                {
                    Variable = GlobalVariable.TGlobalVariable.TxBufOffset
                }
            });
            DataRcvHandler.SwiftFuns.Add(new SwiftElFuncTraceEvent
            {
                Control = m_reportTransmitControl,
                Event = SwiftEvents.TEvent.VarLenDebugData
            });
            // Both masks are zeroed after the report, so the next report contains only changes
            // marked after this point.
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable
            {
                Value = new SwiftElParam
                {
                    ParamValue = 0
                },
                Variable = MaskVariables[0]
            });
            DataRcvHandler.SwiftFuns.Add(new SwiftElExtFuncSetVariable
            {
                Value = new SwiftElParam
                {
                    ParamValue = 0
                },
                Variable = MaskVariables[1]
            });
            // The sizes of the mask variables and the values array, plus the memory the clone
            // already uses, must not exceed 256, or the module is rejected before the clone is
            // changed.
            int usedMemoryCount = 0;
            foreach (var variable in Memory)
            {
                usedMemoryCount += variable.GetValueSize();
            }
            if (usedMemoryCount + clone.GlobalVariables.UsedMemorySize > 256)
            {
                return null;
            }

            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (SwiftElGlobalVariable memRecord in Memory)
            {
                clone.GlobalVariables.Add(memRecord);
            }
            // restartTimerHandler is appended last in DataRcvHandler with ContinueIf Any, so it
            // runs after every report; the start and check handlers are registered here as well.
            if (useTmerCheckHandler)
            {
                clone.SwiftHandlersPool.Add(restartTimerHandler);
                DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                {
                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                    HandlerName = restartTimerHandler.Name
                });

                clone.SwiftStartHandlers.Add(startTimerHandler);
                clone.SwiftHandlersPool.Add(TmerCheckHandler);
            }
            // These handlers are static and shared, so each clone that includes this module refers
            // to the same instances.
            clone.SwiftHandlersPool.Add(CanLogValue.CompererHandler);
            clone.SwiftHandlersPool.Add(CanLogValue.CheckValueHandler);
            clone.SwiftHandlersPool.Add(GreaterZeroHandler);
            clone.SwiftHandlersPool.Add(m_skipEmptyHandler);
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (SwiftElContainer cont in HandlersPool)
            {
                clone.SwiftHandlersPool.Add(cont);
            }
          
            // The receive handler is registered last, after all of its steps, including the
            // optional timer restart, have been appended.
            clone.SwiftReceivedDataHandlers.Add(DataRcvHandler);
            if (m_powerSource)
            {
                PowerSourceControl(clone);
            }
            return clone;
        }

        /// <summary>
        /// Adds a start handler that sets output pin Pout16; it is called only when PowerSource is
        /// true.
        /// </summary>
        private void PowerSourceControl(SwiftElConfiguration configuration)
        {
            var setPout16Handler = new SwiftElHandler
            {
                SwiftFuns =
                {
                    new SwiftElFuncSetOutputPins
                    {
                        Control = TOutputPinsControl.SetOutputPins,
                        Pins = {SwiftOutputPins.Pout16}
                    }
                }
            };
            configuration.SwiftStartHandlers.Add(setPout16Handler);

        }

        /// <summary>
        /// Used as a gate in DataRcvHandler: it runs only when UserVariable1 (the loaded trigger
        /// mask) is not 0, and the receive chain continues only if it ran.
        /// </summary>
        protected static readonly SwiftElHandler GreaterZeroHandler =
           new SwiftElHandler
           {
               Name = "notNulHandler",
               SwiftConditions =
               {
                   new SwiftElConditionGlobalLogical
                   {
                       FirstOperand = new SwiftElVarParam
                       {
                           Variable = GlobalVariable.TGlobalVariable.UserVariable1
                       },
                       Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                       SecondOperand = new SwiftElParam
                       {
                           ParamValue = 0
                       }
                   }
               }
           };

    }
}
