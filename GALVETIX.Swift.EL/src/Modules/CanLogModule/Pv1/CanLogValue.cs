/*
 * Generates the script handlers that read one CAN log value from received data and decide whether
 * it should be reported. AddParser chains the steps: the tag condition and reader put the value in
 * UserVariable1, RenewSavedValue loads the previous value into UserVariable2 and stores the new
 * one, each enabled trigger check may increment UserVariable3, CheckValueHandler tests that
 * counter, and SaveToMask records the event type in the owner's mask variables. Owner must be set
 * before AddParser runs, because the threshold pool, the mask variables and the debug flag all
 * come from it. The three static handlers are shared by every value, and the Trigger flags, stored
 * as one XML attribute, choose which checks are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.CanLogValues;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1
{
    /// <summary>
    /// XmlSerializer can only write or read a CanLogValue reference as one of its concrete
    /// subclasses if that subclass is listed here.
    /// </summary>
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
    public abstract class CanLogValue: IComparable<CanLogValue>, INotifyPropertyChanged
    {
        /// <summary>
        /// The extended type is read only when CanLogEventType is ExtendedValue: for the threshold
        /// handler name, in SaveToMask, and in CompareTo when both values are extended.
        /// </summary>
        internal abstract CanLogEventTypes CanLogEventType { get; }
        internal abstract CanLogEventExtendedTypes CanLogExtendedEventType { get; }

        internal abstract void Add(SwiftElHandler dataHandler, ICollection<SwiftElContainer> collection);

        /// <summary>
        /// Counts as a trigger by incrementing UserVariable3 whenever the deferred handler named
        /// CanLogP1Module.TimerHandlerName has not started yet.
        /// </summary>
        internal static readonly SwiftElHandler TimerCheckHandler = new SwiftElHandler
        {
            Name = "CanLog.ValueTimerChecker",
            SwiftConditions =
            {
                new SwiftElConditionStateOfTheDeferredHandler { Result = SwiftElConditionStateOfTheDeferredHandler.HandlerState.HandlerHasNotStarted, HandlerName = CanLogP1Module.TimerHandlerName },
            },
            SwiftFuns =
            {
                GlobalRwVariableExtensions.ElFunInc(TGlobalRWVariable.UserVariable3),
            }
        };

        /// <summary>
        /// Has no functions of its own. Its only condition is UserVariable3 &gt; 0, so it passes
        /// when at least one enabled trigger check incremented the counter.
        /// </summary>
        internal static readonly SwiftElHandler CheckValueHandler = new SwiftElHandler
        {
            Name = "CheckValueHandler",
            SwiftConditions =
            {
                (TGlobalVariable.UserVariable3).ElConGreater((SwiftElParam)0u)
            }
        };

        /// <summary>
        /// Counts a change by incrementing UserVariable3 when the new value (UserVariable1) differs
        /// from the previously saved one (UserVariable2).
        /// </summary>
        internal static readonly SwiftElHandler ComparerHandler = new SwiftElHandler
        {
            Name = "valueComparerHandler",
            SwiftConditions =
            {
                (TGlobalVariable.UserVariable1).ElConNotEqual((SwiftElParam) TGlobalVariable.UserVariable2),
            },
            SwiftFuns =
            {
                GlobalRwVariableExtensions.ElFunInc(TGlobalRWVariable.UserVariable3),
            }
        };


        /// <summary>
        /// Backing flags for Trigger and the three boolean trigger properties, which all read and
        /// write this one field.
        /// </summary>
        private SendTrigger m_trigger;
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        /// <summary>
        /// Operand and operator used by the threshold handler. With the default Greater, the
        /// handler counts a trigger when UserVariable1 &gt; m_threshold.
        /// </summary>
        protected uint m_threshold;
        protected SwiftElConditionBaseLogical.SwiftLogicalConditionID m_thresholdCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
        internal CanLogP1Module Owner { get; set; }
        /// <summary>
        /// Slot of this value in the script array CanLogValues, where its last reading is kept
        /// between parses.
        /// </summary>
        internal ushort VariableIndex {get; set; }
        private IElParent m_parent;

        [XmlAttribute]
        public SendTrigger Trigger
        {
            get => m_trigger;
            set
            {
                // HasFlag requires every bit of value to be in the supported set, so a combination
                // containing any unsupported trigger is dropped silently. Zero always passes,
                // because HasFlag of zero is true.
                if(!GetSupportedTriggers().HasFlag(value))
                    return;

                m_trigger = value;
                OnPropertyChanged();
            }
        }

        [XmlIgnore]
        public bool TriggerDivider
        {
            // Toggles one flag in m_trigger and raises PropertyChanged, with its own name, only on
            // a real change. These properties are not serialized; their state persists through the
            // Trigger attribute.
            get => m_trigger.HasFlag(SendTrigger.ByValueChange);
            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByValueChange) != value) 
                {
                    if(value)
                        m_trigger |= SendTrigger.ByValueChange;
                    else
                        m_trigger &= ~SendTrigger.ByValueChange;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        public bool TriggerThreshold
        {
            get => m_trigger.HasFlag(SendTrigger.ByValueThreshold);
            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByValueThreshold) != value)
                {
                    if (value)
                        m_trigger |= SendTrigger.ByValueThreshold;
                    else
                        m_trigger &= ~SendTrigger.ByValueThreshold;
                    OnPropertyChanged();
                }
            }
        }

        [XmlIgnore]
        public bool TriggerThresholdTimeout
        {
            get => m_trigger.HasFlag(SendTrigger.ByMainTimer);
            set
            {
                if (m_trigger.HasFlag(SendTrigger.ByMainTimer) != value)
                {
                    if (value)
                        m_trigger |= SendTrigger.ByMainTimer;
                    else
                        m_trigger &= ~SendTrigger.ByMainTimer;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The parsed value must end up in UserVariable1, because every later step reads it from
        /// there.
        /// </summary>
        protected virtual void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable1.ElFuncReadFromRx(readAlgorithm));
        }

        /// <summary>
        /// The old value is read into UserVariable2 before the new one overwrites the array slot,
        /// so ComparerHandler can later compare the two.
        /// </summary>
        protected virtual void RenewSavedValue(SwiftElHandler handler)
        {
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray { Variable = $"CanLogValues", Register = TGlobalRWVariable.UserVariable2, Index = VariableIndex });
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray { Variable = $"CanLogValues", Value = new SwiftElParam { Variable = TGlobalVariable.UserVariable1 }, Index = VariableIndex });
        }

        protected virtual void AddParser(SwiftElHandler dataHandler, SwiftElHandler handler, string tag, TPackAlgorithm readAlgorithm = default(TPackAlgorithm), byte dataOffset = 0)
        {
            #region Add handler to buffer processor

            // Only data containing this tag reaches the reader. dataOffset then moves RxBufOffset
            // past any bytes between the tag and the value.
            handler.SwiftConditions.Add(new SwiftElConditionRxDataHasStringWAutoInc { Data = tag});
            if (dataOffset > 0)
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst {Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Inc, Param = dataOffset, Variable = TGlobalRWVariable.RxBufOffset});

            AddReader(handler, readAlgorithm);

            #endregion

            #region Add handler to check edit

            RenewSavedValue(handler);
            // The trigger counter starts at zero on each parse, so CheckValueHandler sees only
            // this value's hits.
            handler.SwiftFuns.Add(TGlobalRWVariable.UserVariable3.ElFunReset());
            if (m_trigger.HasFlag(SendTrigger.ByValueThreshold))
            {
                // For example, an extended value of extended type X gets the pool handler name
                // "XThreshold", while a plain value uses its event type name.
                var handlerName = $"{(CanLogEventType == CanLogEventTypes.ExtendedValue ? CanLogExtendedEventType.ToString() : CanLogEventType.ToString())}Threshold";
                // The pool keeps one threshold handler per name, so values with the same event type,
                // or extended type, share whichever threshold and condition were added first.
                if (!Owner.HandlersPool.Any(x => x.Name.SequenceEqual(handlerName)))
                {
                    var f = new SwiftElHandler
                    {
                        Name = handlerName,
                        SwiftConditions =
                        {
                            new SwiftElConditionGlobalLogical
                            {
                                FirstOperand = TGlobalVariable.UserVariable1,
                                Operation = m_thresholdCondition,
                                SecondOperand = m_threshold
                            }
                        },
                        SwiftFuns =
                        {
                            TGlobalRWVariable.UserVariable3.ElFunInc()
                        }
                    };

                    Owner.HandlersPool.Add(f);
                }

                handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool {HandlerName = handlerName});
            }

            // The trigger checks run with prerequisite Any, so each one can increment
            // UserVariable3 independently of the others.
            if (m_trigger.HasFlag(SendTrigger.ByMainTimer))
                handler.SwiftFuns.Add(TimerCheckHandler.ElFunExecute(PrerequisiteToContinue.Any));
            if (m_trigger.HasFlag(SendTrigger.ByValueChange))
                handler.SwiftFuns.Add(ComparerHandler.ElFunExecute(PrerequisiteToContinue.Any));

            // This gate must follow every check and come before SaveToMask, because SaveToMask
            // overwrites UserVariable2, which ComparerHandler reads.
            handler.SwiftFuns.Add(CheckValueHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted));

            #endregion

            SaveToMask(handler);
            Debug(handler, $"{tag}: %d", TGlobalVariable.UserVariable1);
            
            // After each value's handler, the rx data offset is reset to 0, so the next parser
            // added to dataHandler does not start where this one stopped.
            dataHandler.SwiftFuns.Add(handler.ElFunExecute(PrerequisiteToContinue.Any));
            dataHandler.SwiftFuns.Add(new SwiftElFuncSetRxDataOffset{BufOffset = 0});
        }

        protected void SaveToMask(SwiftElHandler handler)
        {
            // Plain values OR their event type bits into MaskVariables[0]. Extended values use
            // MaskVariables[1] for their extended type bits and first set bit 31 in
            // MaskVariables[0] to mark that extended data is present.
            var n = CanLogEventType == CanLogEventTypes.ExtendedValue ? 1 : 0;

            if (CanLogEventType == CanLogEventTypes.ExtendedValue)
            {
                foreach (var i in new SwiftElFunction[]
                {
                    new SwiftElExtFuncGetVariable {Variable = Owner.MaskVariables[0], Register = TGlobalRWVariable.UserVariable2},
                    TGlobalRWVariable.UserVariable2.ElFunOr(2147483648),
                    new SwiftElExtFuncSetVariable {Variable = Owner.MaskVariables[0], Value = TGlobalVariable.UserVariable2}
                })
                    handler.SwiftFuns.Add(i);
            }

            foreach (var i in new SwiftElFunction[]
            {
                new SwiftElExtFuncGetVariable { Variable = Owner.MaskVariables[n], Register = TGlobalRWVariable.UserVariable2 },
                new SwiftElFuncArithmeticWConst { Variable = TGlobalRWVariable.UserVariable2, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalOr,
                    Param = (uint)(CanLogEventType == CanLogEventTypes.ExtendedValue ? CanLogExtendedEventType : (CanLogEventExtendedTypes)CanLogEventType)},
                new SwiftElExtFuncSetVariable { Variable = Owner.MaskVariables[n], Value =  TGlobalVariable.UserVariable2 }
            })
                handler.SwiftFuns.Add(i);
        }

        public virtual void AddFlagsToThreshold(object flag)
        {
            
        }

        /// <summary>
        /// By default all three triggers are allowed. Overrides narrow this set, which Trigger then
        /// enforces.
        /// </summary>
        public virtual SendTrigger GetSupportedTriggers()
        {
            return SendTrigger.ByMainTimer | SendTrigger.ByValueChange | SendTrigger.ByValueThreshold;
        }

        protected void Debug(SwiftElHandler handler, string text, TGlobalVariable variable)
        {
            // The text is printed only when the owner's Debug flag is set. It shows the given
            // variable in display region 2 with a timed display of 10.
            if (!Owner.Debug)
                return;

            var d = new SwiftElFuncPrintExText {DisplayRegion = TDisplayTextRegion.Region2, TimedDisplay = 10, Param = variable, Text = text};
            handler.SwiftFuns.Add(d);
        }

        public int CompareTo(CanLogValue other)
        {
            // Extended values are ordered by extended type only when both sides are extended.
            // Otherwise the event types are subtracted, e.g. types 5 and 3 give 2, so the first
            // sorts after the second.
            if (CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue) && other.CanLogEventType.HasFlag(CanLogEventTypes.ExtendedValue))
                return (int) (uint) CanLogExtendedEventType - (int) (uint) other.CanLogExtendedEventType;

            return (int) (uint) CanLogEventType - (int) (uint) other.CanLogEventType;
        }
        public IElParent GetParent()
        {
            return m_parent;
        }
        public void SetParent(IElParent parent)
        {
            m_parent = parent;
        }

        public override string ToString()
        {
            // Extended values all print the same name, because only the event type is shown.
            return CanLogEventType.ToString();
        }
    }
}
