/*
 * Builds the device-side instruction lists that read a numeric CAN log value from received data,
 * optionally round it down, and write it into the CanLogValues array while keeping that array
 * word's flag bits. Each method appends SwiftFuns to a handler in a fixed order, passing
 * intermediate results through the global UserVariable1 to UserVariable3 registers, and
 * RenewSavedValue expects UserVariable1 to hold the new value. The divider setting drives the
 * rounding step, and the X10 variant works in tenths, scaling both its threshold and the parsed
 * reading by ten.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Modules.CanLogModule.Pv1
{
    public abstract class CanLogNumberValue : CanLogValue
    {
        #region Const

        /// <summary>
        /// Each stored 32-bit word splits into a top nibble of flags and a low 28-bit value,
        /// selected by these two masks.
        /// </summary>
        private const uint c_valueFlagsMask = 0xF0000000;
        private const uint c_valueMask = 0x0FFFFFFF;

        #endregion

        #region Fields

        /// <summary>
        /// While the divider stays at XXXXX, the base AddReader emits no rounding step.
        /// </summary>
        protected CanLogCapacityDivider m_divider = CanLogCapacityDivider.XXXXX;

        #endregion

        #region Properties

        [XmlIgnore]
        public abstract string DividerDescription { get; }

        [XmlAttribute]
        public CanLogCapacityDivider Divider
        {
            get
            {
                return m_divider;
            }
            set
            {
                // Change notification fires only when the divider really changes, unlike Threshold
                // and ThresholdCondition, which notify on every assignment.
                if (!m_divider.Equals(value))
                {
                    m_divider = value;
                    OnPropertyChanged(nameof(Divider));
                }
            }
        }

        [XmlAttribute]
        public SwiftElConditionBaseLogical.SwiftLogicalConditionID ThresholdCondition
        {
            get { return m_thresholdCondition; }
            set
            {
                m_thresholdCondition = value;
                OnPropertyChanged(nameof(ThresholdCondition));
            }
        }

        [XmlAttribute]
        public virtual uint Threshold
        {
            get { return m_threshold; }
            set
            {
                m_threshold = value;
                OnPropertyChanged(nameof(Threshold));
            }
        }

        [XmlAttribute]
        public ushort ThresholdTimeout { get; set; }

        #endregion

        #region inherited

        /// <summary>
        /// Keeps the old flag bits and swaps in the new value: UserVariable3 takes the stored
        /// word's flags, and UserVariable2 is cut to its low 28 bits. Then UserVariable1 (the new
        /// value) is ORed into UserVariable3. The word written back is UserVariable3.
        /// </summary>
        protected override void RenewSavedValue(SwiftElHandler handler)
        {
            handler.SwiftFuns.Add(new SwiftElExtFuncReadArray { Variable = "CanLogValues", Register = GlobalVariable.TGlobalRWVariable.UserVariable2, Index = VariableIndex });
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable { Variable = GlobalVariable.TGlobalRWVariable.UserVariable3, Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, Param = GlobalVariable.TGlobalVariable.UserVariable2 });
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable3, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd, Param = c_valueFlagsMask });
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable2, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.LogicalAnd, Param = c_valueMask });
            // UserVariable1 is ORed in unmasked, so any of its bits above the low 28 land in the
            // flag nibble.
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable { Variable = GlobalVariable.TGlobalRWVariable.UserVariable3, Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.LogicalOr, Param = GlobalVariable.TGlobalVariable.UserVariable1 });
            handler.SwiftFuns.Add(new SwiftElExtFuncWriteArray { Variable = "CanLogValues", Value = new SwiftElParam { Variable = GlobalVariable.TGlobalVariable.UserVariable3 }, Index = VariableIndex });
        }

        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            base.AddReader(handler, readAlgorithm);

            // Integer Div then Mult rounds the reading down to a multiple of divider/100; for a
            // divider whose numeric value is 500 the step is 5, so 1234 becomes 1230.
            if (m_divider != CanLogCapacityDivider.XXXXX)
            {
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div, Param = (uint)m_divider / 100 });
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult, Param = (uint)m_divider / 100 });
            }
        }

        #endregion
    }

    public abstract class CanLogNumberX10Value : CanLogNumberValue
    {
        #region Properties

        [XmlAttribute]
        public override uint Threshold
        {
            // The backing field holds tenths, so setting 25 stores 250 and reading returns 25
            // again; a stored value that is not a multiple of ten is truncated on read.
            get { return m_threshold / 10; }
            set
            {
                // In an unchecked context, values above 429496729 wrap when multiplied by ten.
                m_threshold = value * 10;
                OnPropertyChanged(nameof(Threshold));
            }
        }

        #endregion

        #region inherited

        /// <summary>
        /// Instead of calling the base reader, this always parses an 8-character decimal, ignoring
        /// readAlgorithm, and scales the result to tenths.
        /// </summary>
        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // Truncating the decimal quotient gives the same result as integer division by ten; a
            // divider value of 500 yields 50.
            uint divider = (uint)System.Math.Truncate((uint)m_divider / (decimal)10);
            handler.SwiftFuns.Add(GlobalVariable.TGlobalRWVariable.UserVariable1.ElFuncReadFromRx(TPackAlgorithm.Dec_8Char));
            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult, Param = 10 });
            // Above 10, the tenths value is rounded down to a multiple of divider, so 1234 with
            // divider 50 becomes 1200; exactly 10 leaves the whole-unit reading times ten
            // unchanged.
            if (divider > 10)
            {
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div, Param = divider });
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult, Param = divider });
            }
            // Below 10, one byte of received data is skipped and the next single decimal character
            // is added as the tenths digit, so 12 followed by 7 gives 127.
            if (divider < 10)
            {
                handler.SwiftFuns.Add(GlobalVariable.TGlobalRWVariable.RxBufOffset.ElFunInc());
                handler.SwiftFuns.Add(new SwiftElFuncValueFromRxDataStream { Algorithm = TPackAlgorithm.Dec_1Char, Variable = GlobalVariable.TGlobalRWVariable.UserVariable2 });
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable { Variable = GlobalVariable.TGlobalRWVariable.UserVariable1, Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Inc, Param = GlobalVariable.TGlobalVariable.UserVariable2 });
            }
        }

        #endregion
    }
}
