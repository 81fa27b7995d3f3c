/*
 * Base for CAN log values, each of which generates Swift EL script handlers rather than reading
 * data itself. AddParser builds a value's handler: it matches a tag in the received data and reads
 * the value into UserVariable1. It swaps that value with the last one kept in the CanLogValues
 * array at VariableIndex, then counts fired send triggers in UserVariable3. The triggers are
 * threshold, main timer and value change; each runs as a pool handler that increments
 * UserVariable3, and CheckValueHandler tests the counter before the value's type is ORed into the
 * owner's mask variables. Subclasses supply the event types and Add, and CompareTo orders values
 * by those types.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Conditions;
    using GALVETIX.Swift.EL.Conditions.LogicalConditions;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Extentions.UserDataManagement;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using GALVETIX.Swift.EL.Functions.PackDataFunctions;
    using GALVETIX.Swift.EL.Objects.ElContainers;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
    using GALVETIX.Swift.EL.Functions.Mototrbo;

    // The XmlInclude list names every subclass so that XmlSerializer can write and read a
    // CanLogValue-typed member holding any of them; a new subclass must be added here too.
    [System.Xml.Serialization.XmlInclude(typeof(CrashControlCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(FuelExpenceCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(FuelLevelCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(MotorHoursCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(OdometerCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(RpmCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(SecurityCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(SpeedCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TemperatureCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(SpecialMachineryMainStateCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TimeHarvestingCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Axle1PayloadCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Axle2PayloadCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Axle3PayloadCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Axle4PayloadCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(Axle5PayloadCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TachoStateDriverCardPresentCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TachoStateVehicleMileageCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TachoStateTripMileageCanLogValue))]
    [System.Xml.Serialization.XmlInclude(typeof(TachoDriverNameCanLogValue))]
    // This CAN log tree shares its type names with the one in Modules.CanLogModule, and a base
    // mode rules file meets both, so its types keep their XML names in a namespace of their own.
    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public abstract class CanLogValue : SwiftElConfigurationObject, IComparable<CanLogValue>
    {
        /// <summary>
        /// Обработчик сравнения
        /// </summary>
        internal static readonly SwiftElHandler CheckValueHandler = new SwiftElHandler()
        {
            Name = "CheckValueHandler",
            SwiftConditions = { 
                    new SwiftElConditionLogical() 
                    { 
                        // UserVariable3 acts as a trigger counter: AddParser resets it, and each
                        // trigger handler whose condition passes increments it. A value above zero
                        // therefore means at least one trigger fired.
                        FirstOperand = TGlobalVariable.UserVariable3, 
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                        SecondOperand = 0 
                    }
                }
        };

        /// <summary>
        /// Обработчик сравнения текущего значения со старым
        /// </summary>
        internal static readonly SwiftElHandler CompererHandler = new SwiftElHandler()
        {
            Name = "valueComparerHandler",
            SwiftConditions =
                {
                    new SwiftElConditionLogicalGVar()
                        {
                            // UserVariable1 holds the freshly read value and UserVariable2 the
                            // previously stored one (see RenewSavedValue). Any difference counts
                            // as one trigger hit.
                            Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                            FirstOperand = TGlobalVariable.UserVariable1,
                            SecondOperand = TGlobalVariable.UserVariable2
                        }
                },
            SwiftFuns =
                {
                    new SwiftElFuncUnaryArithmetic
                        {
                            Variable = TGlobalRWVariable.UserVariable3,
                            Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc
                        }
                }
        };

        /// <summary>
        /// Ссылка на родителя
        /// </summary>
        protected CanLog Owner
        {
            // The explicit cast throws if the parent is set but is not a CanLog; every
            // handler-building method below relies on Owner for its pools and mask variables.
            get { return (CanLog)GetParent(); }
            set { SetParent(value); }
        }

        /// <summary>
        /// Индекс переменной по которому храниться последнее сохраненное значение
        /// </summary>
        internal ushort VariableIndex { get; set; }

        /// <summary>
        /// Триггер отправки
        /// </summary>
        private SendTrigger m_trigger;
        /// <summary>
        /// Assignments that are not fully covered by GetSupportedTriggers are silently dropped.
        /// Enum.HasFlag is true only when every bit of value is also set in the supported flags. A
        /// zero value always passes.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        [NotUsedInUI]
        [LocalizByResource("CanLogTrigerr")]
        public SendTrigger Trigger
        {
            get { return m_trigger; }
            set
            {
                if (GetSupportedTriggers().HasFlag(value))
                {
                    m_trigger = value;
                    OnPropertyChanged("Trigger");
                }
            }
        }

        /// <summary>
        /// Toggles only the ByValueChange bit in m_trigger. It skips the GetSupportedTriggers check
        /// that Trigger applies and raises its own change notification, not "Trigger", and only
        /// when the bit actually changes.
        /// </summary>
        [NotUsedInUI]
        public bool TriggerDivider
        {
            get { return m_trigger.HasFlag(SendTrigger.ByValueChange); }
            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByValueChange) != value)
                {
                    if (value)
                        m_trigger |= SendTrigger.ByValueChange;
                    else
                        m_trigger &= ~SendTrigger.ByValueChange;

                    OnPropertyChanged("TriggerDivider");
                }
            }
        }

        /// <summary>
        /// Same pattern as TriggerDivider for the ByValueThreshold bit, which makes AddParser build
        /// or reuse the threshold pool handler.
        /// </summary>
        [NotUsedInUI]
        public bool TriggerThreshold
        {
            get { return m_trigger.HasFlag(SendTrigger.ByValueThreshold); }
            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByValueThreshold) != value)
                {
                    if (value)
                        m_trigger |= SendTrigger.ByValueThreshold;
                    else
                        m_trigger &= ~SendTrigger.ByValueThreshold;

                    OnPropertyChanged("TriggerThreshold");
                }
            }
        }

        /// <summary>
        /// Despite the name, this toggles the ByMainTimer bit, which makes AddParser call the
        /// owner's TmerCheckHandler.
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
                        m_trigger |= SendTrigger.ByMainTimer;
                    else
                        m_trigger &= ~SendTrigger.ByMainTimer;

                    OnPropertyChanged("TriggerThresholdTimeout");
                }
            }
        }

        /// <summary>
        /// Threshold compared against UserVariable1 in the threshold pool handler. It takes effect
        /// only when ByValueThreshold is set.
        /// </summary>
        protected uint m_threshold;

        /// <summary>
        /// Comparison used with m_threshold; the default Greater makes the threshold trigger fire
        /// when the read value exceeds m_threshold.
        /// </summary>
        protected SwiftElConditionBaseLogical.SwiftLogicalConditionID m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;

        /// <summary>
        /// Used for the mask bit in SaveToMask, the threshold handler name in AddParser and
        /// ordering in CompareTo.
        /// </summary>
        abstract internal CanLogEventTypes CanLogEventType { get; }
        abstract internal CanLogEventExtendedTypes CanLogExtededEventType { get; }

        /// <summary>
        /// Добавляет обработчик для данного значения
        /// </summary>
        /// <param name="collection">Коллекция обработчиков в которую необходимо добавить данный обработчик</param>
        /// <returns>Обработчик, который нужно вставить, для получениия данного значения типа CanLog</returns>
        abstract internal SwiftElHandler Add(ICollection<SwiftElContainer> collection);

        /// <summary>
        /// Добавляет функции в обработчик для чтения из потока данных
        /// </summary>
        /// <param name="handler">Обработчик</param>
        protected virtual void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // Every later step of the parser handler works on UserVariable1, so the read must come
            // first.
            handler.SwiftFuns.Add(
                    new SwiftElFuncValueFromRxDataStream
                        {
                            Algorithm = readAlgorithm,
                            Variable = TGlobalRWVariable.UserVariable1
                        }
                );
        }

        /// <summary>
        /// Добавляет функции в обработчик для перезаписи переменной хранящей последнее значение
        /// </summary>
        /// <param name="handler">Обработчик</param>
        protected virtual void RenewSavedValue(SwiftElHandler handler)
        {
            // The saved value is read into UserVariable2 before it is overwritten; the stored word
            // is the content of UserVariable1.
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray() { Variable = "CanLogValues", Register = TGlobalRWVariable.UserVariable2, Index = VariableIndex });
            // CompererHandler depends on this order: UserVariable2 must hold the old value while
            // UserVariable1 holds the new one.
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray { Variable = "CanLogValues", Value = new SwiftElParam() { Variable = TGlobalVariable.UserVariable1 }, Index = VariableIndex });
        }

        /// <summary>
        /// Добавляет обработчик разбора данных для указанного тега
        /// </summary>
        /// <param name="handler">Обработчик, в котором добавлены обработчики для конвертации в необходимом формате</param>
        /// <param name="tag">Тэг</param>
        protected virtual void AddParser(SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            // The tag test is the handler's only condition here, so the whole function list runs
            // only for received data carrying this tag.
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc() { Data = tag });
            // A zero offset adds no step. Otherwise RxBufOffset is advanced by dataOffset so the
            // reader starts past bytes that follow the tag.
            if (dataOffset > 0)
            {
                handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWConst
                        {
                            Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc,
                            Param = dataOffset,
                            Variable = TGlobalRWVariable.RxBufOffset
                        }
                    );
            }

            // Reading and renewing are virtual so subclasses can change how the value is read or
            // stored while keeping the trigger sequence below.
            AddReader(handler, readAlgorithm);

            RenewSavedValue(handler);

            // Сбрасываем содержимое переменной для сравнения
            handler.SwiftFuns.Add(new SwiftElFuncUnaryArithmetic() { Variable = TGlobalRWVariable.UserVariable3, Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset });

            // The threshold handler is keyed by event type name and created once per owner pool. A
            // second value of the same type reuses the first one's threshold and condition. Every
            // extended value yields the same name "ExtendedValueThreshold".
            if (Trigger.HasFlag(SendTrigger.ByValueThreshold))
            {
                string handlerName = CanLogEventType + "Threshold";

                if (!Owner.HandlersPool.Any(x => x.Name.SequenceEqual(handlerName)))
                {
                    SwiftElHandler hThreshold = new SwiftElHandler
                        {
                            Name = handlerName,
                            SwiftConditions = 
                            {
                                new SwiftElConditionLogical()
                                    {
                                        FirstOperand = TGlobalVariable.UserVariable1, 
                                        Operation = m_thresholdCondition,
                                        SecondOperand = m_threshold 
                                        
                                    }
                            },
                            SwiftFuns =
                            {
                                new SwiftElFuncUnaryArithmetic()
                                    {
                                        Variable = TGlobalRWVariable.UserVariable3,
                                        Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc
                                    }
                            }
                        };

                    // Adding to the pool is what lets the ExecuteHandlerFromPool step below find
                    // the handler by name.
                    Owner.HandlersPool.Add(hThreshold);
                }

                handler.SwiftFuns.Add(
                        new SwiftElFuncExecuteHandlerFromPool
                            {
                                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                                HandlerName = handlerName
                            }
                    );
            }

            // The timer check is the owner's shared handler; only its name is referenced here, so
            // it must already exist in the owner's pool.
            if (Trigger.HasFlag(SendTrigger.ByMainTimer))
            {
                handler.SwiftFuns.Add(
                        new SwiftElFuncExecuteHandlerFromPool
                            {
                                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                                HandlerName = Owner.TmerCheckHandler.Name
                            }
                    );
            }

            // Referenced by name only, so CompererHandler must be present in the pool the script
            // runs from.
            if (Trigger.HasFlag(SendTrigger.ByValueChange))
            {
                handler.SwiftFuns.Add(
                        new SwiftElFuncExecuteHandlerFromPool
                            {
                                ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
                                HandlerName = CompererHandler.Name
                            }
                    );
            }

            // This runs after every trigger step so that it sees the counter with all of their
            // increments. It is the only call that uses the HandlerHasExecuted prerequisite
            // instead of Any.
            handler.SwiftFuns.Add(
                    new SwiftElFuncExecuteHandlerFromPool
                        {
                            ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasExecuted,
                            HandlerName = CheckValueHandler.Name
                        }
                );

            // Placed after the check so the mask update follows the trigger evaluation.
            SaveToMask(handler);

            // Adds a print only when the owner is in debug mode, showing the tag and the read
            // value.
            Debug(handler, tag + ": %d", TGlobalVariable.UserVariable1);


            // The parser handler is called from the owner's receive handler. The offset reset
            // after it makes the next value's parser start from the beginning of the buffer,
            // whatever this one consumed.
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool() { HandlerName = handler.Name});
            Owner.DataRcvHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset() { BufOffset = 0 });
        }

        /// <summary>
        /// Сохранение значения в маски
        /// </summary>
        /// <param name="handler">Обработчик</param>
        protected void SaveToMask(SwiftElHandler handler)
        {
            // A plain type goes into MaskVariables[0]. An extended type sets bit 31 of
            // MaskVariables[0] as a marker and puts its own value into MaskVariables[1].
            int index = CanLogEventType == CanLogEventTypes.ExtendedValue ? 1 : 0;
            // Example: an extended value ORs 0x80000000 into mask 0 and then ORs its
            // CanLogExtededEventType number into mask 1. A plain value only ORs its
            // CanLogEventType number into mask 0. OR keeps the bits of other values already set.
            if (CanLogEventType == CanLogEventTypes.ExtendedValue)
            {
                // Вставляем расширение
                foreach (SwiftElFunction function in new SwiftElFunction[] { 
                new SwiftElExtFuncGetVariable() { Variable = Owner.MaskVariables[0], Register = TGlobalRWVariable.UserVariable2 },
			            new SwiftElFuncArithmeticWConst() { Variable = TGlobalRWVariable.UserVariable2, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalOr, Param = 1u << 31 }, // Устанавливает старший бит
			            new SwiftElExtFuncSetVariable() { Variable = Owner.MaskVariables[0], Value = new SwiftElParam() { Variable = TGlobalVariable.UserVariable2 }}
                                                 })
                    handler.SwiftFuns.Add(function);
            }

            // Вставляем значение типа данных
            foreach (SwiftElFunction function in new SwiftElFunction[] { 
                new SwiftElExtFuncGetVariable() { Variable = Owner.MaskVariables[index], Register = TGlobalRWVariable.UserVariable2 },
			    new SwiftElFuncArithmeticWConst() { Variable = TGlobalRWVariable.UserVariable2, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalOr, Param = (UInt32)(CanLogEventType == CanLogEventTypes.ExtendedValue ? CanLogExtededEventType : (CanLogEventExtendedTypes) CanLogEventType)},
			    new SwiftElExtFuncSetVariable() { Variable = Owner.MaskVariables[index], Value = new SwiftElParam() { Variable = TGlobalVariable.UserVariable2 }}
                                                 })
                handler.SwiftFuns.Add(function);
        }

        /// <summary>
        /// Функция добавления флагов для получения порогового значения
        /// </summary>
        /// <param name="flag"> Флаг для добавления</param>
        public virtual void AddFlgasToThreshold(object flag)
        { }

        /// <summary>
        /// Subclasses may override this to narrow the set; the Trigger setter rejects anything
        /// outside it.
        /// </summary>
        public virtual SendTrigger GetSupportedTriggers()
        {
            return SendTrigger.ByMainTimer | SendTrigger.ByValueChange | SendTrigger.ByValueThreshold;
        }

        protected void Debug(SwiftElHandler handler, string text, TGlobalVariable variable)
        {
            // Without debug mode nothing is added, so debug output costs no script functions.
            if (!Owner.Debug)
                return;

            // The text's %d is filled from the given variable and shown in display region 2, with
            // TimedDisplay set to 10.
            SwiftElFuncPrintExText printVar = new SwiftElFuncPrintExText()
                {
                    DisplayRegion = TDisplayTextRegion.Region2,
                    TimedDisplay = 10,
                    Param = variable,
                    Text = text
                };

            handler.SwiftFuns.Add(printVar);
        }

        /// <summary>
        /// Сравнивает два объекта для упорядочивания
        /// </summary>
        /// <param name="other">Другой объект</param>
        /// <returns>Результат сравнения</returns>
        public int CompareTo(CanLogValue other)
        {
            // Two extended values are ordered by their extended type. Every other pair is ordered
            // by the main event type as a plain integer difference. A null other throws when its
            // type is read.
            if (CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue) && other.CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue))
                return (int)CanLogExtededEventType - (int)other.CanLogExtededEventType;

            return (int)CanLogEventType - (int)other.CanLogEventType;
        }
    }
}
