/*
 * Picks the length unit to display from the user's measurement system setting and returns an
 * EnumLength; the bound value is ignored. Design mode, missing settings, or the parameter
 * "exactly" all give Kilometre without reading the setting.
 */
using System;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.WpfControls.InterfaceImplement;

namespace GALVETIX.Swift.CPS.Converters
{
    public class GetUnitKilometreOrMileConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            EnumLength eLength = EnumLength.Kilometre;

            if (Base.IsInDesignMode
                || UserSettingsData.SettingsData == null)
            {
                return eLength;
            }

            if (parameter != null)
            {
                // The comparison ignores case, so any casing of "exactly" forces Kilometre.
                if (string.Compare(parameter.ToString(), "exactly", true) == 0)
                {
                    return eLength;
                }
            }

            // Metric gives Kilometre, Imperial and MetricImperial give Mile, ImperialMetric gives
            // NauticalMile, and any other value falls back to Kilometre.
            switch (UserSettingsData.SettingsData.MeasurementSystem)
            {
                case EnumMeasurementSystem.Metric:
                    eLength = EnumLength.Kilometre;
                    break;
                case EnumMeasurementSystem.Imperial:
                    eLength = EnumLength.Mile;
                    break;
                case EnumMeasurementSystem.MetricImperial:
                    eLength = EnumLength.Mile;
                    break;
                case EnumMeasurementSystem.ImperialMetric:
                    eLength = EnumLength.NauticalMile;
                    break;
                default:
                    eLength = EnumLength.Kilometre;
                    break;
            }

            return eLength;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack throws, so only one-way bindings can use this converter.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
