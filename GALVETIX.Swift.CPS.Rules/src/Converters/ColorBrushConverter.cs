/*
 * Turns a boolean row state into a background brush: true gives a translucent light red vertical
 * gradient and false a plain white one. A new brush is built on every call, and ConvertBack
 * returns null.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace GALVETIX.Swift.CPS.Rules.Converters
{
    /// <summary>
    /// Конвертирует выделение строки GradientBrush
    /// </summary>
    public class ColorBrushConverter : IValueConverter
    {
        #region Methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed bool; null or any other type throws on this cast.
            var IsOnCondition = (bool)value;
            // Alpha 80 of 255 lets what lies beneath show through, and the gradient runs top to
            // bottom between two close shades of red.
            LinearGradientBrush checkedBrush = new LinearGradientBrush(
            System.Windows.Media.Color.FromArgb(80, 255, 170, 170),
            System.Windows.Media.Color.FromArgb(80, 255, 150, 150),
            new System.Windows.Point(0.5, 0),
            new System.Windows.Point(0.5, 1));

            LinearGradientBrush unCheckedBrush = new LinearGradientBrush(
            System.Windows.Media.Colors.White,
            System.Windows.Media.Colors.White,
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
