/*
 * Serves as the shared base for numeric CAN log values. It exposes divider and threshold settings
 * as XML attributes that raise property-change notifications, and it appends firmware steps to a
 * handler. AddReader leaves the reading in UserVariable1 and, for any divider other than XXXXX,
 * rounds it down by a factor taken from the divider. RenewSavedValue then merges UserVariable1
 * into the value's slot in the shared memory array while keeping that slot's flag bits. Both
 * methods only append steps, so the order they are called in is the order the firmware runs them.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Modules.CanLogModule.Enumes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;

namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    public abstract class CanLogNumberValue : CanLogValue
    {
        protected CanLogNumberValue() { }


        /// <summary>
        /// The top 4 bits of each stored slot hold flags and the low 28 bits hold the value.
        /// </summary>
        private const uint c_valueFlagsMask = 0xF0000000;
        private const uint c_valueMask = 0x0FFFFFFF;

        /// <summary>
        /// Holds the divider setting. While it stays XXXXX, AddReader adds no rounding steps.
        /// </summary>
        protected CanLogCapacityDivider m_divider = CanLogCapacityDivider.XXXXX;
        [XmlIgnore]
        public abstract string DividerDescription { get; }


        [XmlAttribute]
        [LocalizByResource("CanLogDivider")]
        [Converter("GALVETIX.Swift.CPS.Converters.CanLogDividerConverter")]
        public CanLogCapacityDivider Divider
        {
            get
            {
                return m_divider;
            }
            set
            {
                // Notification fires only on a real change, so setting the same divider again
                // raises no event.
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
        [Converter(
            "GALVETIX.Swift.CPS.Converters.CanLogDThresholdConditionConverter"
            )]
        public SwiftElConditionBaseLogical.SwiftLogicalConditionID ThresholdCondition
        {
            // Reads and writes the m_thresholdCondition field inherited from CanLogValue.
            // CanLogEnumerableValue sets that same field to And in its constructor.
            get { return m_thresholdCondition; }
            set
            {
                // Unlike Divider, this setter raises a notification on every assignment, even when
                // the value is unchanged.
                m_thresholdCondition = value;
                OnPropertyChanged("ThresholdCondition");
            }
        }

        [XmlAttribute]
        [NotUsedInUI]
        [LocalizByResource("CanLogThrechold")]
        [UnionPropety("ThresholdCondition", 1)]
        public virtual uint Threshold
        {
            get { return m_threshold; }
            set
            {
                m_threshold = value;
                OnPropertyChanged("Threshold");
            }
        }

        [XmlAttribute]
        [LocalizByResource("CanLogTimer")]
        [NotUsedInUI]
        public ushort ThresholdTimeout { get; set; }



        /// <summary>
        /// Keeps the stored flag nibble and puts the new reading in the low bits. UserVariable3,
        /// holding the stored flags combined with the reading, is written back to the slot.
        /// </summary>
        protected override void RenewSavedValue(SwiftElHandler handler)
        {

            // Loads the current slot, flags and value together, into UserVariable2.
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray
            {
                Variable = CanLogModule.c_memValuesArrayName,
                Register = GlobalVariable.TGlobalRWVariable.UserVariable2,
                Index = VariableIndex
            });

            // Copies the slot so the flag nibble can be isolated in UserVariable3.
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable3,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set,
                Param = GlobalVariable.TGlobalVariable.UserVariable2
            });
            // Clears the old 28-bit value, for example 0x3000_0123 becomes 0x3000_0000.
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable3,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                Param = c_valueFlagsMask
            });

            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable2,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd,
                Param = c_valueMask
            });
            // Places the new reading into the cleared low bits, for example 0x3000_0000 OR 0x45
            // gives 0x3000_0045.
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable
            {
                Variable = GlobalVariable.TGlobalRWVariable.UserVariable3,
                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.LogicalOr,
                Param = GlobalVariable.TGlobalVariable.UserVariable1
            });
            // Overwrites the slot at VariableIndex with the merged word.
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray
            {
                Variable = CanLogModule.c_memValuesArrayName,
                Value = new SwiftElParam
                {
                    Variable = GlobalVariable.TGlobalVariable.UserVariable3
                },
                Index = VariableIndex
            });


        }

        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // The base reader is expected to leave the new reading in UserVariable1, which is the
            // register the steps below and RenewSavedValue work on.
            base.AddReader(handler, readAlgorithm);
            // Dividing and then multiplying by the same factor rounds the reading down to a
            // multiple of it. With a divider of 1000 the factor is 10, so 1234 becomes 1230.
            if (m_divider != CanLogCapacityDivider.XXXXX)
            {
                // The cast and the division are both integer operations, so the factor is the
                // divider's numeric value divided by 100 with the remainder dropped.
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
                {
                    Variable = GlobalVariable.TGlobalRWVariable.UserVariable1,
                    Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                    Param = (uint)m_divider / 100
                });
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
                {
                    Variable = GlobalVariable.TGlobalRWVariable.UserVariable1,
                    Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                    Param = (uint)m_divider / 100
                });
            }
        }
    }
}
