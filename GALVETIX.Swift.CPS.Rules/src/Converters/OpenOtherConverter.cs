/*
 * Builds a four-string array from a multi-binding whose first value is a DecoratorActions or
 * DecoratorConditions object. The array holds its name, the second value's text, the object's full
 * type name and the third value's text.
 */
using System;
using System.Linq;
using System.Windows.Data;
using GALVETIX.Swift.EL.Objects.Decorator;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    public class OpenOtherConverter : IMultiValueConverter
    {
        #region Methods

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var parameters = new string[4];
            if (values != null && values.Any())
                if (values[0] != null && values[2] != null)
                {
                    // DecoratorActions is tried first; an object of neither type leaves all four
                    // slots null.
                    var decoratorActions = values[0] as DecoratorActions;
                    if (decoratorActions != null)
                    {
                        parameters[0] = decoratorActions.GetName();
                        // A null or empty second value becomes "", unlike unset slots, which stay
                        // null.
                        parameters[1] = values[1] == null || string.IsNullOrEmpty(values[1].ToString())
                            ? ""
                            : values[1].ToString();
                        // GetType reports the runtime type, so a subclass shows its own
                        // namespace-qualified name rather than DecoratorActions.
                        parameters[2] = decoratorActions.GetType().ToString();
                        parameters[3] = string.IsNullOrEmpty(values[2].ToString())
                            ? ""
                            : values[2].ToString();
                    }
                    else
                    {
                        var conditions = values[0] as DecoratorConditions;
                        if (conditions != null)
                        {
                            parameters[0] = conditions.GetName();
                            parameters[1] = values[1] == null || string.IsNullOrEmpty(values[1].ToString())
                                ? ""
                                : values[1].ToString();
                            parameters[2] = conditions.GetType().ToString();
                            parameters[3] = string.IsNullOrEmpty(values[2].ToString())
                            ? ""
                            : values[2].ToString();
                        }
                    }
                }

            return parameters;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion Methods
    }
}
