/*
 * Translates DefaultPoutStates values to localized label text and back, with the three label
 * strings held in an EnumConverterModel filled through resource bindings. Convert and ConvertBack
 * compare against the same three properties, so the binding order set in the constructor fixes
 * which text stands for which state.
 */
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using GALVETIX.Swift.CPS;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties.Bindings;
using System;
using System.Globalization;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class DefaultOutputStateConverter : IValueConverter
    {
        #region Fields

        /// <summary>
        /// Each converter instance owns its own label holder and bindings.
        /// </summary>
        private EnumConverterModel labels = new EnumConverterModel();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// First label goes with Low, second with Hi, third with Last; changing this order swaps
        /// the text shown for those states.
        /// </summary>
        public DefaultOutputStateConverter()
        {
            Low low = new Low();
            Hi hi = new Hi();
            Last last = new Last();

            low.SetBinding(labels, EnumConverterModel.FirstEnumItemProperty);
            hi.SetBinding(labels, EnumConverterModel.SecondEnumItemProperty);
            last.SetBinding(labels, EnumConverterModel.ThirdEnumItemProperty);
        }

        #endregion Constructors

        #region Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or empty-text value, or a state other than the three, gives null.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                if ((DefaultPoutStates)value == DefaultPoutStates.Low)
                    return labels.FirstEnumItem;
                else if ((DefaultPoutStates)value == DefaultPoutStates.Hi)
                    return labels.SecondEnumItem;
                else if ((DefaultPoutStates)value == DefaultPoutStates.Last)
                    return labels.ThirdEnumItem;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            string enumValue = value.ToString();

            // Text such as "A: B" is reduced to the trimmed part after the first colon, "B"; only
            // the segment between the first and any second colon is kept.
            if (enumValue.Contains(":"))
            {
                enumValue = enumValue.Split(':')[1].Trim();
            }

            if (enumValue == labels.FirstEnumItem)
            {
                return DefaultPoutStates.Low;
            }
            else if (enumValue == labels.SecondEnumItem)
            {
                return DefaultPoutStates.Hi;
            }
            else if (enumValue == labels.ThirdEnumItem)
            {
                return DefaultPoutStates.Last;
            }

            // Text matching no label throws instead of returning a fallback state.
            throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
        }

        #endregion Methods
    }
}
