/*
 * Number-valued CAN log entries, with a configurable divider, threshold condition and threshold.
 * They emit steps that read a value into UserVariable1, optionally round it down to the divider's
 * step, and store it in the CanLogValues array together with the flag bits kept from the previous
 * stored word. In AddParser, AddReader's steps run before RenewSavedValue's, so the rounded value
 * is the one stored and compared. RenewSavedValue leaves the previous value, with its flags
 * stripped, in UserVariable2 for the value-change comparison.
 */
namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
    using GALVETIX.Swift.EL.Conditions.LogicalConditions;
    using GALVETIX.Swift.EL.Objects.ElContainers;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Enumes;
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using GALVETIX.Swift.EL.Functions.PackDataFunctions;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Extentions.UserDataManagement;
    using System;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public abstract class CanLogNumberValue : CanLogValue
    {
        /// <summary>
        /// This default divider means no rounding: AddReader emits no division or multiplication
        /// while it is set.
        /// </summary>
        protected CanLogCapacityDivider m_divider = CanLogCapacityDivider.XXXXX;

        /// <summary>
        /// The upper four bits of a stored word hold flags and the lower 28 bits hold the value, so
        /// a value must fit in 28 bits to be stored intact.
        /// </summary>
        const uint c_valueFlagsMask = 0xf0000000;
        /// <summary>
        /// This is the complement of the flags mask, 0x0FFFFFFF, and selects the 28 value bits.
        /// </summary>
        const uint c_valueMask = ~c_valueFlagsMask;

        [XmlAttribute]
        [LocalizByResource("CanLogDivider")]
        [GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes.Converter("GALVETIX.Swift.CPS.Converters.CanLogDividerConverter")]
        public CanLogCapacityDivider Divider
        {
            get { return m_divider; }
            set
            {
                // Notification is raised only on a real change, whereas ThresholdCondition and
                // Threshold notify on every set.
                if (!m_divider.Equals(value))
                {
                    m_divider = value;
                    OnPropertyChanged("Divider");
                }
            }
        }

        [XmlAttribute]
        [NotUsedInUI]
        [UnionPropety("ThresholdCondition", 0)]
        [LocalizByResource("CanLogThrechold")]
        [GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes.Converter("GALVETIX.Swift.CPS.Converters.CanLogDThresholdConditionConverter")]
        public SwiftElConditionBaseLogical.SwiftLogicalConditionID ThresholdCondition
        {
            get { return m_thresholdCondition; }
            set
            {
                m_thresholdCondition = value;
                OnPropertyChanged("ThresholdCondition");
            }
        }

        [XmlAttribute]
        [NotUsedInUI]
        [LocalizByResource("CanLogThrechold")]
        [UnionPropety("ThresholdCondition", 1)]
        public virtual UInt32 Threshold
        {
            get { return m_threshold; }
            set
            {
                m_threshold = value;
                OnPropertyChanged("Threshold");
            }
        }

        /// <summary>
        /// This is a plain auto-property, so setting it raises no change notification.
        /// </summary>
        [XmlAttribute]
        [LocalizByResource("CanLogTimer")]
        [NotUsedInUI]
        
        public UInt16 ThresholdTimeout { get; set; }

        [XmlIgnore]
        public abstract string DividerDescription
        {
            get;
        }

        protected override void RenewSavedValue(SwiftElHandler handler)
        {
            // Load the saved word for this value's slot into UserVariable2; the steps below split
            // it into flags and value.
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray() { Variable = "CanLogValues", Register = TGlobalRWVariable.UserVariable2, Index = VariableIndex });

            // Copy the word to UserVariable3 as scratch. AddParser resets UserVariable3 right
            // after this method, before it serves as the trigger counter.
            handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWVariable
                        {
                            Variable = TGlobalRWVariable.UserVariable3,
                            Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                            Param = TGlobalVariable.UserVariable2
                        }
                );

            // Keep only the top four flag bits of the old word; for example, a saved word of
            // 0x30000123 leaves 0x30000000.
            handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWConst
                        {
                            Variable = TGlobalRWVariable.UserVariable3,
                            Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                            Param = c_valueFlagsMask
                        }
                );

            // UserVariable2 - сохраненное значение
            // Маскируем данные { Пороговое значение | Значение }
            handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWConst
                        {
                            Variable = TGlobalRWVariable.UserVariable2,
                            Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                            Param = c_valueMask
                        }
                );

            // Добавляем значениея флага
            handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWVariable
                        {
                            Variable = TGlobalRWVariable.UserVariable3,
                            Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.LogicalOr,
                            Param = TGlobalVariable.UserVariable1
                        }
                );

            // Запись в переменную хранящую данные, используя расширение
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray() { Variable = "CanLogValues", Value = new SwiftElParam() { Variable = TGlobalVariable.UserVariable3 }, Index = VariableIndex });
        }

        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // The base step puts the raw reading into UserVariable1 using readAlgorithm, and the
            // rounding below works on that value.
            base.AddReader(handler, readAlgorithm);

            // Dividing and multiplying by the same step zeroes the lower digits. For example, with
            // a step of 100 and a reading of 12345, the result is 12300.
            if (m_divider != CanLogCapacityDivider.XXXXX)
            {
                //  Маскирование разряда в соответствии с делителем
                handler.SwiftFuns.Add(
                        new SwiftElFuncArithmeticWConst
                            {
                                Variable = TGlobalRWVariable.UserVariable1,
                                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                                Param = (UInt32)m_divider / 100
                            }
                    );

                // Multiply back by the same step. The step is the divider's numeric value divided
                // by 100 in integer arithmetic, so a divider whose value is 1000 gives a step of
                // 10 and turns 12345 into 12340.
                handler.SwiftFuns.Add(
                        new SwiftElFuncArithmeticWConst
                            {
                                Variable = TGlobalRWVariable.UserVariable1,
                                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                                Param = (UInt32)m_divider / 100
                            }
                    );
            }
        }
    }
}
