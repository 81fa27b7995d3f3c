/*
 * Chooses a row background from a boolean in the same way as ColorBrushConverter. Its translucent
 * red gradient fades to alpha 60 at the bottom, and it uses WhiteSmoke rather than White when
 * false. ConvertBack returns null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    /// <summary>
    /// Конвертирует выделение строки GradientBrush
    /// </summary>
    public class ColorBrushConverter2 : IValueConverter
    {
        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxing demands a bool; null or another type throws here.
            var IsOnCondition = (bool)value;
            // The top stop is 255,170,170 at alpha 80 and the bottom stop is 255,160,160 at alpha
            // 60, so the highlight turns a shade deeper but more see-through toward the bottom.
            LinearGradientBrush checkedBrush = new LinearGradientBrush(
            System.Windows.Media.Color.FromArgb(80, 255, 170, 170),
            System.Windows.Media.Color.FromArgb(60, 255, 160, 160),
            new System.Windows.Point(0.5, 0),
            new System.Windows.Point(0.5, 1));

            LinearGradientBrush unCheckedBrush = new LinearGradientBrush(
            System.Windows.Media.Colors.WhiteSmoke,
            System.Windows.Media.Colors.WhiteSmoke,
            new System.Windows.Point(0.5, 0),
            new System.Windows.Point(0.5, 1));

            if (!IsOnCondition)
            {
                return (unCheckedBrush);
            }
            else
            {
                return (checkedBrush);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        #endregion
    }
}
