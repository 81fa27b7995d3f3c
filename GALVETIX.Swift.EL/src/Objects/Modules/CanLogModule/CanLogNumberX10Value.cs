/*
 * Number values read with one decimal place and held internally at ten times the displayed value.
 * The reader takes an 8-character decimal field and multiplies it by 10. Depending on the divider,
 * it then either rounds the result to a coarser step or adds the next single digit as tenths. The
 * threshold is scaled the same way, so the threshold condition compares like with like against
 * UserVariable1.
 */
namespace GALVETIX.Swift.EL.Objects.Modules.CanLogModule
{
    using GALVETIX.Swift.EL.Attributes;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Enums.GlobalVariable;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using GALVETIX.Swift.EL.Functions.PackDataFunctions;
    using GALVETIX.Swift.EL.Objects.ElContainers;
    using System;
    using System.Xml.Serialization;
    using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;

    [System.Xml.Serialization.XmlType(Namespace = "GALVETIX.Swift.EL.Objects.Modules.CanLogModule")]
    public abstract class CanLogNumberX10Value : CanLogNumberValue
    {
        [XmlAttribute]
        [NotUsedInUI]
        [LocalizByResource("CanLogThrechold")]
        [UnionPropety("ThresholdCondition", 1)]
        public override uint Threshold
        {
            // The threshold is stored at ten times the given value because readings are scaled by
            // 10; setting 25 stores 250, and odd stored values lose their last digit when read
            // back.
            get { return m_threshold / 10; }
            set
            {
                // The threshold is stored at ten times its value so that the emitted threshold
                // condition matches the scaled reading in UserVariable1.
                m_threshold = value * 10;
                OnPropertyChanged("Threshold");
            }
        }

        /// <summary>
        /// This method does not call base.AddReader, so the readAlgorithm argument has no effect
        /// and the base class's divide-by-100 rounding is not emitted; the field is always read as
        /// 8 decimal characters.
        /// </summary>
        protected override void AddReader(SwiftElHandler handler, TPackAlgorithm readAlgorithm)
        {
            // Читаем значение с округленим до целого, что бы оставался последний разряд
            uint divider = (uint)Math.Truncate(((uint)m_divider) / 10m);

            // Читаем
            handler.SwiftFuns.Add(
                    new SwiftElFuncValueFromRxDataStream
                        {
                            Algorithm = TPackAlgorithm.Dec_8Char,
                            Variable = TGlobalRWVariable.UserVariable1
                        }
                );

            // Для корректного маскирования между этим читаем десятый разряд
            handler.SwiftFuns.Add(
                    new SwiftElFuncArithmeticWConst
                        {
                            Variable = TGlobalRWVariable.UserVariable1,
                            Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                            Param = 10
                        }
                );

            // Корректируем маскирование
            if (divider > 10)
            {
                // Rounding only applies for steps above 10; a step of exactly 10 leaves the value
                // unchanged.
                handler.SwiftFuns.Add(
                        new SwiftElFuncArithmeticWConst
                            {
                                Variable = TGlobalRWVariable.UserVariable1,
                                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Div,
                                Param = divider
                            }
                    );

                // The step here is the divider's numeric value divided by 10, which is ten times
                // the base class's step, because the reading is already multiplied by 10. For
                // example, a divider of 1000 gives a step of 100, so a field of 123 becomes 1230
                // and then 1200.
                handler.SwiftFuns.Add(
                        new SwiftElFuncArithmeticWConst
                            {
                                Variable = TGlobalRWVariable.UserVariable1,
                                Action = SwiftElFuncArithmeticWConst.TArithmeticWConst.Mult,
                                Param = divider
                            }
                    );
            }

            // Добавляем последний разряд, при необходимости
            if (divider < 10)
            {
                // Инкрементируем смещение
                handler.SwiftFuns.Add(new SwiftElFuncUnaryArithmetic { Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc, Variable = TGlobalRWVariable.RxBufOffset });

                // Читаем
                handler.SwiftFuns.Add(
                        new SwiftElFuncValueFromRxDataStream
                            {
                                Algorithm = TPackAlgorithm.Dec_1Char,
                                Variable = TGlobalRWVariable.UserVariable2
                            }
                    );

                // After the receive offset advances by one, add the single digit read there as
                // tenths: a field of 123 and a next digit of 4 give 1230 + 4 = 1234. When the step
                // is exactly 10, neither branch runs, so the value stays at 1230.
                handler.SwiftFuns.Add(
                        new SwiftElFuncArithmeticWVariable
                            {
                                Variable = TGlobalRWVariable.UserVariable1,
                                Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Inc,
                                Param = TGlobalVariable.UserVariable2
                            }
                    );
            }
        }
    }
}
