/*
 * Supplies the builders for read-only global variables: comparisons that wrap the variable and a
 * SwiftElParam in a SwiftElConditionGlobalLogical with a chosen operation, and a display function
 * that prints the variable using a format. The variable is always FirstOperand and the value
 * always SecondOperand, so only Operation distinguishes the comparisons.
 * GlobalRwVariableExtensions forwards its comparison and display methods here after a cast, so
 * changes here also apply to read-write variables.
 */
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Enums.GlobalVariable
{
    /// <summary>
    /// The class is stateless; each call returns a new object and leaves the variable untouched.
    /// </summary>
    public static class GlobalVariableExtensions
    {
        /// <summary>
        /// Равенство
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConEqual(this TGlobalVariable variable, SwiftElParam value)
        {
            // The variable fills FirstOperand and the value fills SecondOperand. Swapping them
            // would matter for the ordered comparisons below, though not for this one.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Не Равно
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConNotEqual(this TGlobalVariable variable, SwiftElParam value)
        {
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Больше или равно
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConGreaterOrEqual(this TGlobalVariable variable, SwiftElParam value)
        {
            // GreaterOrEqual holds when the variable is at least the value, so 5 against 5 holds,
            // while Greater below would not.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Больше
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConGreater(this TGlobalVariable variable, SwiftElParam value)
        {
            // Greater is strict, so equal values fail it.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Меньше или Равно
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConLessOrEqual(this TGlobalVariable variable, SwiftElParam value)
        {
            // LessOrEqual mirrors GreaterOrEqual, so 4 against 5 holds for both LessOrEqual and
            // Less.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Меньше
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConLess(this TGlobalVariable variable, SwiftElParam value)
        {
            // Less is strict, so 5 against 5 fails it.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Операция AND ( value == (variable & value) )
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConAnd(this TGlobalVariable variable, SwiftElParam value)
        {
            // By the summary's rule, value 6 against variable 7 holds because 7 & 6 = 6, while
            // variable 5 fails because 5 & 6 = 4.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Операция NOT AND (value == (value & ~variable))
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConNotAnd(this TGlobalVariable variable, SwiftElParam value)
        {
            // By the summary's rule, value 4 against variable 3 holds because 4 & ~3 = 4, but
            // against variable 5 it fails because 4 & ~5 = 0.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotAnd,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Операция AND ( value == (variable & value) )
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="value">Значение</param>
        /// <returns>SwiftElConditionGlobalLogical</returns>
        public static SwiftElConditionGlobalLogical ElConHasFlag(this TGlobalVariable variable, SwiftElParam value)
        {
            // Builds exactly the same condition as ElConAnd, using the And operation, so "has
            // flag" means every bit of value is set in the variable.
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = variable,
                Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.And,
                SecondOperand = value
            };
        }

        /// <summary>
        /// Free text display
        /// </summary>
        /// <param name="variable"></param>
        /// <param name="region">Это можно назвать нижней строкой в режиме пользовательских настроек.</param>
        /// <param name="time">Time</param>
        /// <param name="format"></param>
        /// <returns>SwiftElFuncPrintExText</returns>
        public static SwiftElFuncPrintExText ElFunDisplay(this TGlobalVariable variable, TDisplayTextRegion region, ushort time, string format)
        {
            // A null or empty format is replaced, so this method never passes an empty text to the
            // display.
            if (string.IsNullOrEmpty(format))
            {
                // The variable's ToString text comes first, followed by a literal " %d". For a
                // variable whose text is "V1", the format becomes "V1 %d".
                format = string.Format("{0} %d", variable);
            }

            // The variable goes in as Param and time goes in unchanged as TimedDisplay, so a time
            // of 0 is passed through as it is.
            return new SwiftElFuncPrintExText
            {
                Param = variable,
                TimedDisplay = time,
                DisplayRegion = region,
                Text = format
            };
        }
    }
}
