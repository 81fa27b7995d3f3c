/*
 * Maps a bound value to a GridLength. A null value gives a fixed 10-pixel size, and a non-custom
 * item or any other type gives 0 pixels. The custom source gets a size parsed from the converter
 * parameter. The conversion is one-way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using GALVETIX.Common.Helpers;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Wpf.UI.Controls
{
    /// <summary>
    /// Gives a GridLength for row or column sizing. The size is nonzero only when the bound tile
    /// source is the custom one.
    /// </summary>
    public class CustomZoomVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null gets its own 10-pixel size, distinct from the 0 pixels given to other
            // non-custom values.
            if (value.IsNull())
            {
                return new GridLength(10d, GridUnitType.Pixel);
            }
            var item = value as TileSourceItem;
            //For the custom tile source only.
            if (item != null && item.WebTileSource == TileSourceEnum.CUSTOM)
            {
                string paramString = "Auto";
                if (parameter != null)
                {
                    // The parameter is trimmed first. "Auto" in any letter case gives Auto. Text
                    // containing "*" gives a star size from its digits, and anything else gives a
                    // pixel size from its digits, with 1d passed to ConvertToDouble.
                    paramString = parameter.ToString().Trim();

                    string paramDigitString = StringHelper.FilterDigitSymbols(paramString);

                    if (String.Compare(paramString, "Auto", true) == 0)
                    {
                        return GridLength.Auto;
                    }
                    else if (paramString.Contains("*"))
                    {
                        return new GridLength(paramDigitString.ConvertToDouble(1d), GridUnitType.Star);
                    }
                    else
                    {
                        return new GridLength(paramDigitString.ConvertToDouble(1d), GridUnitType.Pixel);
                    }
                }
                // With no parameter, the custom source is sized Auto.
                return GridLength.Auto;
            }
            else
            {
                return new GridLength(0d, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// Always throws, so the converter only works in one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new Exception("CustomZoomVisibilityConverter: ConvertBack is not emplemented");
        }
    }

}
