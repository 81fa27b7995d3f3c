/*
 * Reads CAN log numbers in units ten times finer than the value shown to the user. Threshold is
 * stored multiplied by ten. The reader parses eight decimal characters into UserVariable1 and
 * multiplies them by ten. Depending on the divider, it then rounds the result to a multiple of a
 * coefficient or adds one more digit read from the data. Either way, the reading and m_threshold
 * share the scale that the threshold handler compares.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Modules.CanLogModule.Attributes;
using GALVETIX.Swift.EL.Objects.ElContainers;
using LocalizByResourceAttribute = GALVETIX.Swift.EL.Attributes.LocalizByResourceAttribute;

namespace GALVETIX.Swift.EL.Modules.CanLogModule
{
    public abstract class CanLogNumberX10Value : CanLogNumberValue
    {
        [XmlAttribute]
        [NotUsedInUI]
        [LocalizByResource("CanLogThrechold")]
        [UnionPropety("ThresholdCondition", 1)]
        public override UInt32 Threshold
        {
            // Integer division back to the shown scale, so a raw 9005 reads as 900.
            get { return m_threshold / 10; }

            set
            {
                // Stores ten times the input, so 900 becomes 9000; on uint, inputs above 429496729
                // no longer fit after the multiplication.
                m_threshold = value * 10;
                OnPropertyChanged("Threshold");
            }
        }

        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // The divider's numeric value over ten, truncated: 1000 gives 100, 100 gives 10, and
            // anything below 100 gives 0 to 9.
            var multiplyCoef = (int)Math.Truncate((decimal)(uint)m_divider / 10);

            handler.SwiftFuns.Add(new SwiftElFuncValueFromRxDataStream
            {
                Algorithm = TPackAlgorithm.Dec_8Char,
                Variable = TGlobalRWVariable.UserVariable1
            });

            handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
            {
                Variable = TGlobalRWVariable.UserVariable1,
                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                Param = 10
            });

            // Dividing and then multiplying by the same coefficient drops the lower digits if the
            // device divides in whole numbers. With coefficient 100, a reading of 1234 goes to
            // 12340, then 123, then 12300.
            if (multiplyCoef > 10)
            {
                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
                {
                    Variable = TGlobalRWVariable.UserVariable1,
                    Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                    Param = (uint)multiplyCoef
                });

                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWConst
                {
                    Variable = TGlobalRWVariable.UserVariable1,
                    Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                    Param = (uint)multiplyCoef
                });
            }

            // Below ten, the last digit comes from the data: the offset steps over one character,
            // one decimal character goes into UserVariable2, and it is added, so 1230 plus 4 gives
            // 1234. A coefficient of exactly ten takes neither branch.
            if (multiplyCoef < 10)
            {
                handler.SwiftFuns.Add(new SwiftElFuncUnaryArithmetic
                {
                    Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc,
                    Variable = TGlobalRWVariable.RxBufOffset
                });
                handler.SwiftFuns.Add(new SwiftElFuncValueFromRxDataStream
                {
                    Algorithm = TPackAlgorithm.Dec_1Char,
                    Variable = TGlobalRWVariable.UserVariable2
                });

                handler.SwiftFuns.Add(new SwiftElFuncArithmeticWVariable
                {
                    Variable = TGlobalRWVariable.UserVariable1,
                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Inc,
                    Param = TGlobalVariable.UserVariable2
                });

            }
        }
    }
}
