/*
 * Packs bound values into a three-element string array. The first value is read either as a
 * "label: name" text or as a plain name followed by extra values.
 */
using System;
using System.Linq;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    public class OpenFromComboBoxConverter : IMultiValueConverter
    {
        #region Methods

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var parameters = new string[3];
            if (values != null && values.Any())
                if (values[0] != null)
                {
                    // Example: "Region: North" gives { "North", null, null }. With several colons
                    // only the part after the last one is kept, and the other values are ignored.
                    if (!string.IsNullOrEmpty(values[0].ToString()) &&
                        values[0].ToString().Contains(":"))
                    {
                        parameters[0] = values[0].ToString().Split(':').Last().Trim();
                    }
                    else
                    {
                        parameters[0] = string.IsNullOrEmpty(values[0].ToString())
                                ? ""
                                : values[0].ToString();
                        // This branch reads values[1], so the binding must supply at least two
                        // values; the third slot is filled only when exactly three are given.
                        parameters[1] = values[1] == null || string.IsNullOrEmpty(values[1].ToString())
                            ? ""
                            : values[1].ToString();
                        if (values.Length == 3 && values[2] != null)
                            parameters[2] = string.IsNullOrEmpty(values[2].ToString())
                                            ? ""
                                            : values[2].ToString();
                    }
                }

            // Slots never assigned stay null, including all three when values is null or empty or
            // starts with null.
            return parameters;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion Methods
    }
}
