/*
 * Base class for a CAN log value, whose subclass Add builds a SwiftElHandler that AddParser fills
 * with device steps. The chain matches the value's tag in the received data and reads the number
 * into UserVariable1. It then swaps that number with the one saved in the CanLogValues array,
 * leaving the old one in UserVariable2, and zeroes UserVariable3. Next it calls the enabled
 * trigger handlers from the pool, each incrementing UserVariable3. CheckValueHandler then tests
 * UserVariable3 above 0 before SaveToMask records the type in the owner's mask variables.
 * UserVariable1 to 3 are registers shared by all these handlers, and Owner must be set before Add.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.CanLogValues;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;

namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    [XmlInclude(typeof(CrashControlCanLogValue))]
    [XmlInclude(typeof(FuelExpenceCanLogValue))]
    [XmlInclude(typeof(FuelLevelCanLogValue))]
    [XmlInclude(typeof(MotorHoursCanLogValue))]
    [XmlInclude(typeof(OdometerCanLogValue))]
    [XmlInclude(typeof(RpmCanLogValue))]
    [XmlInclude(typeof(SecurityCanLogValue))]
    [XmlInclude(typeof(SpeedCanLogValue))]
    [XmlInclude(typeof(TemperatureCanLogValue))]
    [XmlInclude(typeof(SpecialMachineryMainStateCanLogValue))]
    [XmlInclude(typeof(TimeHarvestingCanLogValue))]
    [XmlInclude(typeof(Axle1PayloadCanLogValue))]
    [XmlInclude(typeof(Axle2PayloadCanLogValue))]
    [XmlInclude(typeof(Axle3PayloadCanLogValue))]
    [XmlInclude(typeof(Axle4PayloadCanLogValue))]
    [XmlInclude(typeof(Axle5PayloadCanLogValue))]
    [XmlInclude(typeof(TachoStateDriverCardPresentCanLogValue))]
    [XmlInclude(typeof(TachoStateVehicleMileageCanLogValue))]
    [XmlInclude(typeof(TachoStateTripMileageCanLogValue))]
    [XmlInclude(typeof(TachoDriverNameCanLogValue))]
    public abstract class CanLogValue : IComparable<CanLogValue>, INotifyPropertyChanged
    {
        /// <summary>
        /// SendTrigger bit set. Trigger validates it against GetSupportedTriggers; the three bool
        /// properties toggle single bits.
        /// </summary>
        private SendTrigger m_trigger;
        /// <summary>
        /// Comparison the threshold handler applies between the reading and m_threshold.
        /// </summary>
        protected SwiftElConditionBaseLogical.SwiftLogicalConditionID m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
        /// <summary>
        /// Raw value placed in the threshold handler; subclasses pick its scale, as
        /// CanLogNumberX10Value stores ten times the shown Threshold.
        /// </summary>
        protected uint m_threshold;
        private IElParent m_parent;

        /// <summary>
        /// Decides the threshold handler's name, the mask bits SaveToMask sets and the order in
        /// CompareTo.
        /// </summary>
        internal abstract CanLogEventTypes CanLogEventType { get; }
        /// <summary>
        /// Used in place of CanLogEventType wherever that equals ExtendedValue.
        /// </summary>
        internal abstract CanLogEventExtendedTypes CanLogExtededEventType { get; }

        /// <summary>
        /// Its only condition is UserVariable3 greater than 0, true once at least one trigger
        /// handler has counted. AddParser calls it with the HandlerHasExecuted rule, placed just
        /// before the mask update.
        /// </summary>
        internal static readonly SwiftElHandler CheckValueHandler = new SwiftElHandler
                                                                  {
                                                                      Name = "CheckValueHandler",
                                                                      SwiftConditions =
                                                                          {
                                                                              new SwiftElConditionLogical
                                                                                  {
                                                                                      FirstOperand = TGlobalVariable.
                                                                                                         UserVariable3,
                                                                                      Operation =
                                                                                          SwiftElConditionBaseLogical.SwiftLogicalConditionID.
                                                                                          Greater,
                                                                                      SecondOperand = 0
                                                                                  }
                                                                          }
                                                                  };

        /// <summary>
        /// Value-change trigger. It increments UserVariable3 when the new reading in UserVariable1
        /// differs from the previous one that RenewSavedValue loaded into UserVariable2. AddParser
        /// calls it by name.
        /// </summary>
        internal static readonly SwiftElHandler CompererHandler = new SwiftElHandler
                                                                      {
                                                                          Name = "valueComparerHandler",

                                                                          SwiftConditions =
                                                                              {
                                                                                  new SwiftElConditionLogicalGVar
                                                                                      {
                                                                                          Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                                                                                          FirstOperand = TGlobalVariable.UserVariable1,
                                                                                  SecondOperand = TGlobalVariable.UserVariable2
                                                                                      }
                                                                              },
                                                                          SwiftFuns =
                                                                          {
                                                                              new SwiftElFuncUnaryArithmetic
                                                                                  {
                                                                                      Variable =
                                                                                          TGlobalRWVariable.
                                                                                          UserVariable3,
                                                                                      Action =
                                                                                          SwiftElFuncUnaryArithmetic.
                                                                                          TUnaryArithmetic.Inc
                                                                                  }
                                                                          }
                                                                      };

        /// <summary>
        /// Supplies the handler pool, mask variables, debug flag, timer handler and receive
        /// handler; AddParser and SaveToMask dereference it.
        /// </summary>
        internal CanLogModule Owner { get; set; }
        /// <summary>
        /// This value's slot in the CanLogValues array used by RenewSavedValue.
        /// </summary>
        internal UInt16 VariableIndex { get; set; }

        [XmlAttribute]
        [LocalizByResource("CanLogTrigerr")]
        [NotUsedInUI]
        public SendTrigger Trigger
        {
            get { return m_trigger; }

            set
            {
                // HasFlag(value) holds only when every bit of value is supported, so a value with
                // any unsupported bit is dropped with no event; a value with no bits set always
                // passes.
                if (!GetSupportedTriggers().HasFlag(value))
                {
                    return;
                }

                m_trigger = value;
                OnPropertyChanged("Trigger");
            }
        }

        /// <summary>
        /// Maps to ByValueChange. It edits m_trigger directly, without the supported-trigger check,
        /// and raises only TriggerDivider.
        /// </summary>
        [NotUsedInUI]
        public bool TriggerDivider
        {
            get { return (m_trigger).HasFlag(SendTrigger.ByValueChange); }

            set
            {
                // Acts only when the bit actually changes, so repeating the current state raises
                // nothing.
                if (m_trigger.HasFlag(SendTrigger.ByValueChange) != value)
                {
                    if (value)
                    {
                        m_trigger |= SendTrigger.ByValueChange;
                    }
                    else
                    {
                        m_trigger &= ~SendTrigger.ByValueChange;
                    }

                    OnPropertyChanged("TriggerDivider");
                }
            }
        }

        /// <summary>
        /// Same pattern for ByValueThreshold.
        /// </summary>
        [NotUsedInUI]
        public bool TriggerThreshold
        {
            get { return (m_trigger).HasFlag(SendTrigger.ByValueThreshold); }

            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByValueThreshold) != value)
                {
                    if (value)
                    {
                        m_trigger |= SendTrigger.ByValueThreshold;
                    }
                    else
                    {
                        m_trigger &= ~SendTrigger.ByValueThreshold;
                    }

                    OnPropertyChanged("TriggerThreshold");
                }
            }
        }

        /// <summary>
        /// Same pattern for ByMainTimer.
        /// </summary>
        [NotUsedInUI]
        public bool TriggerThresholdTimeout
        {
            get { return m_trigger.HasFlag(SendTrigger.ByMainTimer); }

            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByMainTimer) != value)
                {
                    if (value)
                    {
                        m_trigger |= SendTrigger.ByMainTimer;
                    }
                    else
                    {
                        m_trigger &= ~SendTrigger.ByMainTimer;
                    }

                    OnPropertyChanged("TriggerThresholdTimeout");
                }
            }
        }

        /// <summary>
        /// Subclasses create their handler, add it to the collection, configure it through
        /// AddParser and return it.
        /// </summary>
        internal abstract SwiftElHandler Add(ICollection<SwiftElContainer> collection);

        /// <summary>
        /// Puts the reading into UserVariable1, the register every later step treats as the current
        /// value; subclasses may replace the parsing.
        /// </summary>
        protected virtual void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            handler.SwiftFuns.Add(new SwiftElFuncValueFromRxDataStream
                                  {
                                      Algorithm = readAlgorithm,
                                      Variable = TGlobalRWVariable.UserVariable1
                                  });
        }

        protected virtual void RenewSavedValue(SwiftElHandler handler)
        {
            // Reading first matters: the old slot value lands in UserVariable2 before the new
            // reading overwrites it. In the other order both registers would be equal and
            // CompererHandler would never count a change.
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray
                                  {
                                      Variable = "CanLogValues",
                                      Register = TGlobalRWVariable.UserVariable2,
                                      Index = VariableIndex
                                  });

            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray
                                  {
                                      Variable = "CanLogValues",
                                      Value =
                                          new SwiftElParam
                                          {
                                              Variable =
                                                  TGlobalVariable.UserVariable1
                                          },
                                      Index = VariableIndex
                                  });
        }

        /// <summary>
        /// dataOffset is how many characters are skipped after the tag before reading; 0 reads
        /// straight after it.
        /// </summary>
        protected virtual void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc { Data = tag });

            if (dataOffset > 0)
            {
                // Advances the receive offset by dataOffset, so 2 skips two characters.
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc, Param = dataOffset, Variable = TGlobalRWVariable.RxBufOffset });
            }

            AddReader(handler, readAlgorithm);

            // Must come after the reader, so the array receives this reading, and before the
            // change trigger, so UserVariable2 holds the previous one.
            RenewSavedValue(handler);
            // Zeroed before any trigger runs so counts from the previous reading do not carry
            // over.
            handler.SwiftFuns.Add(new SwiftElFuncUnaryArithmetic
            {
                Variable = TGlobalRWVariable.UserVariable3,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset
            });

            if (Trigger.HasFlag(SendTrigger.ByValueThreshold))
            {
                // Axle2PayloadCanLogValue, for example, gives Axis2PayloadThreshold.
                var handlerName = (CanLogEventType == CanLogEventTypes.ExtendedValue
                                       ? CanLogExtededEventType.ToString()
                                       : CanLogEventType.ToString()) + "Threshold";

                // The threshold handler is named per event type, or per extended type for extended
                // values, and created only once per pool. A later value of the same type reuses the
                // first one's condition and threshold.
                if (!Owner.HandlersPool.Any(x => x.Name.SequenceEqual(handlerName)))
                {

                    // Condition and threshold are copied at build time. The handler increments
                    // UserVariable3 when UserVariable1 meets the condition, so Greater with 9000
                    // counts 9001 but not 9000.
                    var thresholdHandler = new SwiftElHandler
                    {
                        Name = handlerName,
                        SwiftConditions =
                                                                                {
                                                                                    new SwiftElConditionLogical
                                                                                    {
                                                                                        FirstOperand = TGlobalVariable.UserVariable1,
                                                                                        Operation = m_thresholdCondition,
                                                                                        SecondOperand = m_threshold
                                                                                    }
                                                                                },
                                                                            SwiftFuns =
                                                                                {
                                                                                    new SwiftElFuncUnaryArithmetic
                                                                                    {
                                                                                        Variable =
                                                                                            TGlobalRWVariable.UserVariable3,
                                                                                        Action =
                                                                                            SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc
                                                                                    }
                                                                                }
                    };

                    Owner.HandlersPool.Add(thresholdHandler);
                }


                // Each enabled trigger gets its own pool call and each adds to UserVariable3. With
                // both threshold and change firing it reaches 2, while the check only needs it
                // above 0.
                handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                {
                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                    HandlerName = handlerName
                });
            }

            if (Trigger.HasFlag(SendTrigger.ByMainTimer))
            {
                // Delegates the timer trigger to the owner's timer-check handler, referenced by
                // its name.
                handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                {
                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                    HandlerName = Owner.TmerCheckHandler.Name
                });
            }

            if (Trigger.HasFlag(SendTrigger.ByValueChange))
            {

                handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
                {
                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                    HandlerName = CompererHandler.Name
                });
            }

            // HandlerHasExecuted ties what follows to CheckValueHandler's condition, which holds
            // only if some trigger raised UserVariable3.
            handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool
            {
                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted,
                HandlerName = CheckValueHandler.Name
            });

            SaveToMask(handler);

            // With tag " L" the format is " L: %d", printing UserVariable1; added only in debug
            // mode.
            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);
            // Appends to the owner's receive handler, so values run in the order their Add is
            // called.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool { HandlerName = handler.Name });
            // Resets the offset after each value so the next value's parser starts from the buffer
            // start, however far this one moved it.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset { BufOffset = 0 });
        }

        /// <summary>
        /// Each mask update reads the variable into UserVariable2, ORs in a constant and writes it
        /// back, keeping bits set by other values.
        /// </summary>
        protected void SaveToMask(SwiftElHandler handler)
        {
            // Standard types go to MaskVariables[0], extended types to MaskVariables[1].
            var mask = 0;

            if (CanLogEventType == CanLogEventTypes.ExtendedValue)
            {
                mask = 1;
            }

            // Extended values also set the top bit of MaskVariables[0], so the first mask carries
            // a flag whenever an extended value is recorded.
            if (CanLogEventType == CanLogEventTypes.ExtendedValue)
            {
                foreach (var item in new SwiftElFunction[]
                    {
                        new SwiftElExtFuncGetVariable
                        {
                            Variable = Owner.MaskVariables[0],
                            Register = TGlobalRWVariable.UserVariable2
                        },
                        new SwiftElFuncArithmeticWConst
                        {
                            Variable = TGlobalRWVariable.UserVariable2,
                            Action =
                                SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalOr,
                            Param = 0x80000000
                        },
                        new SwiftElExtFuncSetVariable
                        {
                            Variable = Owner.MaskVariables[0],
                            Value =
                                new SwiftElParam
                                {
                                    Variable = TGlobalVariable.UserVariable2
                                }
                        }
                    })
                {
                    handler.SwiftFuns.Add(item);
                }
            }

            // The standard type is cast through CanLogEventExtendedTypes only so that both
            // branches share one type; its number is unchanged.
            foreach (var item in new SwiftElFunction[]
                {
                    new SwiftElExtFuncGetVariable
                    {
                        Variable = Owner.MaskVariables[mask],
                        Register = TGlobalRWVariable.UserVariable2
                    },
                    new SwiftElFuncArithmeticWConst
                    {
                        Variable = TGlobalRWVariable.UserVariable2,
                        Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalOr,
                        Param =
                            (uint)
                            (CanLogEventType == CanLogEventTypes.ExtendedValue
                                 ? CanLogExtededEventType
                                 : (CanLogEventExtendedTypes)CanLogEventType)
                    },
                    new SwiftElExtFuncSetVariable
                    {
                        Variable = Owner.MaskVariables[mask],
                        Value =
                            new SwiftElParam
                            {
                                Variable = TGlobalVariable.UserVariable2
                            }
                    }
                })
            {
                handler.SwiftFuns.Add(item);
            }
        }

        /// <summary>
        /// Does nothing in the base class.
        /// </summary>
        public virtual void AddFlgasToThreshold(object flag)
        {

        }

        /// <summary>
        /// All three triggers. Subclasses may narrow this, which restricts what the Trigger setter
        /// accepts.
        /// </summary>
        public virtual SendTrigger GetSupportedTriggers()
        {
            return SendTrigger.ByMainTimer | SendTrigger.ByValueChange | SendTrigger.ByValueThreshold;
        }

        /// <summary>
        /// No step is added unless the owner's debug flag is on. The text is shown in Region2 with
        /// TimedDisplay 10 and the variable as its parameter.
        /// </summary>
        protected void Debug(SwiftElHandler handler, string text, TGlobalVariable variable)
        {
            if (!Owner.Debug)
            {
                return;
            }

            var f = new SwiftElFuncPrintExText
                        {
                            DisplayRegion = TDisplayTextRegion.Region2,
                            TimedDisplay = 10,
                            Param = variable,
                            Text = text
                        };

            handler.SwiftFuns.Add(f);
        }

        /// <summary>
        /// Two extended values compare by extended type; any other pair, including a mixed one,
        /// compares by standard type, so 3 against 5 gives -2. A null other throws on dereference.
        /// </summary>
        public int CompareTo(CanLogValue other)
        {
            if (CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue) && other.CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue))
            {
                return (int)CanLogExtededEventType - (int)other.CanLogExtededEventType;
            }

            return (int)CanLogEventType - (int)other.CanLogEventType;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers pass the property name explicitly, and nothing is raised when no handler is
        /// subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Kept in a private field, which XmlSerializer does not write.
        /// </summary>
        public IElParent GetParent()
        {
            return m_parent;
        }

        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }
    }
}
