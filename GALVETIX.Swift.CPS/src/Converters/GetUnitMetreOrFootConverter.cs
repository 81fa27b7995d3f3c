/*
 * Maps the shared user measurement-system setting to an EnumLength for WPF bindings. The bound
 * value is ignored, so only the converter parameter and the settings decide the result.
 */
using System;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.WpfControls.InterfaceImplement;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <summary>
    /// Chooses the short length unit from the user's measurement system. Meter is the fallback when
    /// settings are absent or in the designer.
    /// </summary>
    public class GetUnitMetreOrFootConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts as Meter so that every early return yields Meter.
            EnumLength eLength = EnumLength.Meter;

            // This check has to come before the switch, which reads SettingsData. Because it also
            // comes before the parameter test, "exactly" is only looked at once settings exist.
            if (Base.IsInDesignMode
                || UserSettingsData.SettingsData == null)
            {
                return eLength;
            }

            if (parameter != null)
            {
                // A parameter of "exactly" (any case) forces Meter and skips the settings lookup.
                if (string.Compare(parameter.ToString(), "exactly", true) == 0)
                {
                    return eLength;
                }
            }

            switch (UserSettingsData.SettingsData.MeasurementSystem)
            {
                case EnumMeasurementSystem.Metric:
                    eLength = EnumLength.Meter;
                    break;
                case EnumMeasurementSystem.Imperial:
                    eLength = EnumLength.Foot;
                    break;
                // Mixed systems give Foot in either order, so Meter comes only from pure Metric or
                // an unlisted value.
                case EnumMeasurementSystem.MetricImperial:
                    eLength = EnumLength.Foot;
                    break;
                case EnumMeasurementSystem.ImperialMetric:
                    eLength = EnumLength.Foot;
                    break;
                default:
                    eLength = EnumLength.Meter;
                    break;
            }

            return eLength;
        }

        /// <summary>
        /// The conversion is one-way, so a binding that pushes a value back here throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
