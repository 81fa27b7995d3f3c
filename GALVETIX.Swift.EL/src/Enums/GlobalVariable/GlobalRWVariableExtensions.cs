/*
 * Gives read-write global variables a fluent way to build EL items. Each extension method creates
 * a new arithmetic, bit, RxData-reading, display or comparison object with the variable as its
 * target, and returns it without adding it anywhere. Set, Add, Sub, Mult, Div, And, Or and Xor all
 * use SwiftElFuncArithmeticEx and differ only in Action, while Reset, Inc and Dec use
 * SwiftElFuncUnaryArithmetic. Display and every comparison are passed on to
 * GlobalVariableExtensions after casting the variable to TGlobalVariable, so their results match
 * the read-only versions.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.PackDataFunctions;
using GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Enums.GlobalVariable
{
    /// <summary>
    /// The class holds no state, and every method builds a fresh object on each call, so two calls
    /// never share an instance.
    /// </summary>
    public static class GlobalRwVariableExtensions
    {
        /// <summary>
        /// Присвоить новое значение 'X := Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Новое значение</param>
        public static SwiftElFuncArithmetic ElFunSet(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Builds a SwiftElFuncArithmeticEx with Action Set and the value as Param. The
            // declared return type is the base SwiftElFuncArithmetic, which the unary builders
            // below also return.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Set,
                Param = value
            };
        }

        /// <summary>
        /// Сбросить 'X := 0'
        /// </summary>
        /// <param name="variable"></param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunReset(this TGlobalRWVariable variable)
        {
            // The unary forms take no operand, so they use SwiftElFuncUnaryArithmetic, where
            // Action alone selects Reset, Inc or Dec.
            return new SwiftElFuncUnaryArithmetic
            {
                Variable = variable,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset
            };
        }

        /// <summary>
        /// Инкремент 'X := X + 1'
        /// </summary>
        /// <param name="variable"></param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunInc(this TGlobalRWVariable variable)
        {
            // Uses the same object type as ElFunReset; only Action differs, here Inc.
            return new SwiftElFuncUnaryArithmetic
            {
                Variable = variable,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Inc
            };
        }

        /// <summary>
        /// Декремент 'X := X - 1'
        /// </summary>
        /// <param name="variable"></param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunDec(this TGlobalRWVariable variable)
        {
            // Uses the same object type as ElFunReset and ElFunInc, with Action Dec.
            return new SwiftElFuncUnaryArithmetic
            {
                Variable = variable,
                Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Dec
            };
        }

        /// <summary>
        /// Сложение 'X := X + Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunAdd(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Works like ElFunSet but with Action Add. Only the Action value separates the eight
            // binary builders in this class.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Add,
                Param = value
            };
        }

        /// <summary>
        /// Вычитание 'X := X - Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunSub(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action Sub. The variable is both the target and the left operand, so by the
            // summary's formula X = 10 with Y = 3 leaves X at 7.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Sub,
                Param = value
            };
        }

        /// <summary>
        /// Умножение 'X := X * Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunMult(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action Mult. Param is stored as given, and nothing in this builder checks it for
            // null.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Mult,
                Param = value
            };
        }

        /// <summary>
        /// Деление 'X := X / Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunDiv(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action Div. A zero divisor is not rejected here because the builder only records
            // Param.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.Div,
                Param = value
            };
        }

        /// <summary>
        /// Логическое И 'X := X & Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunAnd(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action LogicalAnd. By the summary's formula, X = 6 and Y = 3 leave X at 2, since 110
            // & 011 = 010.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.LogicalAnd,
                Param = value
            };
        }

        /// <summary>
        /// Логическое ИЛИ 'X := X | Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunOr(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action LogicalOr. By the summary's formula, X = 6 and Y = 3 leave X at 7.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.LogicalOr,
                Param = value
            };
        }

        /// <summary>
        /// Логическое XOR 'X := X ^ Y'
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value"> Параметр</param>
        /// <returns>функция арифметической операции</returns>
        public static SwiftElFuncArithmetic ElFunXor(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // Action LogicalXor. By the summary's formula, X = 6 and Y = 3 leave X at 5, because
            // the shared bit is cleared.
            return new SwiftElFuncArithmeticEx
            {
                Variable = variable,
                Action = SwiftElFuncArithmeticEx.ArithmeticWVariable.LogicalXor,
                Param = value
            };
        }

        /// <summary>
        /// Устанавливает бит в позиции bitNumber
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="bitNumber">Номер бита</param>
        /// <returns>SwiftElFuncBitArithmeticWConst</returns>
        public static SwiftElFuncBitArithmeticWConst ElFunBitSet(this TGlobalRWVariable variable, uint bitNumber)
        {
            // The two overloads differ only in the type of bitNumber. A uint constant here gives a
            // SwiftElFuncBitArithmeticWConst, while a TGlobalVariable in the next overload gives a
            // SwiftElFuncBitArithmeticWVariable. Overload resolution on the argument's type
            // decides which object is built.
            return new SwiftElFuncBitArithmeticWConst
            {
                Variable = variable,
                Action = BitArithmeticWConst.SetBit,
                Bit = bitNumber
            };
        }

        /// <summary>
        /// Устанавливает бит в позиции bitNumber
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="bitNumber">Номер бита</param>
        /// <returns>SwiftElFuncBitArithmeticWVariable</returns>
        public static SwiftElFuncBitArithmeticWVariable ElFunBitSet(this TGlobalRWVariable variable, TGlobalVariable bitNumber)
        {
            // Action comes from the enum nested in SwiftElFuncBitArithmeticWVariable, whereas the
            // constant form uses the top-level BitArithmeticWConst.
            return new SwiftElFuncBitArithmeticWVariable
            {
                Variable = variable,
                Action = SwiftElFuncBitArithmeticWVariable.BitArithmeticWVariable.SetBit,
                Bit = bitNumber
            };
        }

        /// <summary>
        /// Снимает биты в позиции bitNumber
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="bitNumber">Номер битов</param>
        /// <returns>SwiftElFuncBitArithmeticWVariable</returns>
        public static SwiftElFuncBitArithmeticWVariable ElFunResetBitMask(this TGlobalRWVariable variable, TGlobalVariable bitNumber)
        {
            // Sets Action to ResetBitsMask and passes bitNumber as Bit. Unlike ElFunBitSet, this
            // method has no uint-constant overload.
            return new SwiftElFuncBitArithmeticWVariable
            {
                Variable = variable,
                Action = SwiftElFuncBitArithmeticWVariable.BitArithmeticWVariable.ResetBitsMask,
                Bit = bitNumber
            };
        }

        /// <summary>
        /// Чтение из RxData
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="packAlgorithm"></param>
        /// <returns>SwiftElFuncValueFromRxDataStream</returns>
        public static SwiftElFuncValueFromRxDataStream ElFuncReadFromRx(this TGlobalRWVariable variable, TPackAlgorithm packAlgorithm)
        {
            // Without an offset, the result is a SwiftElFuncValueFromRxDataStream, which keeps the
            // variable as a TGlobalRWVariable.
            return new SwiftElFuncValueFromRxDataStream
            {
                Variable = variable,
                Algorithm = packAlgorithm
            };
        }

        /// <summary>
        /// Giving an offset switches to SwiftElFuncValueFromRxData, whose Variable takes a
        /// TGlobalVariable, hence the cast. The offset goes in unchanged as BufOffset, anywhere
        /// from 0 to 65535.
        /// </summary>
        public static SwiftElFuncValueFromRxData ElFuncReadFromRx(this TGlobalRWVariable variable, TPackAlgorithm packAlgorithm, ushort offset)
        {
            return new SwiftElFuncValueFromRxData
            {
                Variable = (TGlobalVariable)variable,
                Algorithm = packAlgorithm,
                BufOffset = offset
            };
        }

        /// <summary>
        /// Free text display
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="region">Это можно назвать нижней строкой в режиме пользовательских настроек.</param>
        /// <param name="time">Time</param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static SwiftElFuncPrintExText ElFunDisplay(this TGlobalRWVariable variable, TDisplayTextRegion region, ushort time, string format)
        {
            // Passes the call on after a cast, so the default for an empty format is built by
            // GlobalVariableExtensions.ElFunDisplay from the TGlobalVariable form of the variable.
            return GlobalVariableExtensions.ElFunDisplay((TGlobalVariable)variable, region, time, format);
        }

        /// <summary>
        /// The comparisons build nothing themselves; each casts the variable and returns the
        /// matching GlobalVariableExtensions result, so a change there affects both variable kinds.
        /// </summary>
        public static SwiftElConditionGlobalLogical ElConEqual(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConEqual((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConNotEqual(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConNotEqual((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConGreaterOrEqual(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConGreaterOrEqual((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConGreater(this TGlobalRWVariable variable, SwiftElParam value)
        {
            // The variable becomes the first operand and the value the second, so the test reads
            // as variable greater than value.
            return GlobalVariableExtensions.ElConGreater((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConLessOrEqual(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConLessOrEqual((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConLess(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConLess((TGlobalVariable)variable, value);
        }

        /// <summary>
        /// Resolves through GlobalVariableExtensions.ElConHasFlag, which uses the same And
        /// operation as ElConAnd, so the two return equal conditions.
        /// </summary>
        public static SwiftElConditionGlobalLogical ElConHasFlag(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConHasFlag((TGlobalVariable)variable, value);
        }

        public static SwiftElConditionGlobalLogical ElConAnd(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConAnd((TGlobalVariable)variable, value);
        }

        /// <summary>
        /// By the rule in GlobalVariableExtensions, NotAnd holds when value == (value &amp;
        /// ~variable), meaning none of value's bits are set in the variable. For example, value 4
        /// against variable 3 holds.
        /// </summary>
        public static SwiftElConditionGlobalLogical ElConNotAnd(this TGlobalRWVariable variable, SwiftElParam value)
        {
            return GlobalVariableExtensions.ElConNotAnd((TGlobalVariable)variable, value);
        }
    }
}
