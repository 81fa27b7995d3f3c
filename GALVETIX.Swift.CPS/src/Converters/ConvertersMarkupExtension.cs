using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <summary>
    /// Base of the one-way converters that XAML names as markup extensions: the extension gives
    /// one shared instance of the converter.
    /// </summary>
    public abstract class ConvertersMarkupExtension<T> : MarkupExtension, IValueConverter where T : class, new()
    {
        private static T s_converter;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return s_converter ?? (s_converter = new T());
        }

        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);

        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
