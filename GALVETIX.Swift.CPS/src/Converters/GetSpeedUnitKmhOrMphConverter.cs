/*
 * Picks the speed unit to display from the user's measurement system setting and returns an
 * EnumSpeed; the bound value is ignored. Design mode, missing settings, or the parameter "exactly"
 * all give Kmh without reading the setting.
 */
using System;
using System.Windows.Data;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.WpfControls.InterfaceImplement;

namespace GALVETIX.Swift.CPS.Converters
{
    public class GetSpeedUnitKmhOrMphConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            EnumSpeed eSpeed = EnumSpeed.Kmh;

            if (Base.IsInDesignMode
                || UserSettingsData.SettingsData == null)
            {
                return eSpeed;
            }

            if (parameter != null)
            {
                // The parameter is compared case-insensitively, so "Exactly" also forces Kmh.
                if (string.Compare(parameter.ToString(), "exactly", true) == 0)
                {
                    return eSpeed;
                }
            }

            // Metric gives Kmh, Imperial and MetricImperial give Mph, ImperialMetric gives Kn, and
            // any other value falls back to Kmh.
            switch (UserSettingsData.SettingsData.MeasurementSystem)
            {
                case EnumMeasurementSystem.Metric:
                    eSpeed = EnumSpeed.Kmh;
                    break;
                case EnumMeasurementSystem.Imperial:
                    eSpeed = EnumSpeed.Mph;
                    break;
                case EnumMeasurementSystem.MetricImperial:
                    eSpeed = EnumSpeed.Mph;
                    break;
                case EnumMeasurementSystem.ImperialMetric:
                    eSpeed = EnumSpeed.Kn;
                    break;
                default:
                    eSpeed = EnumSpeed.Kmh;
                    break;
            }

            return eSpeed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // ConvertBack throws, so the unit can only flow from settings to the view.
            throw new NotImplementedException(GetType().ToString() + " : The method 'ConvertBack' is not implemented.");
        }
    }
}
