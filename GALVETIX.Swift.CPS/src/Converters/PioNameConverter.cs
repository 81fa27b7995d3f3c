/*
 * Turns a zero-based byte pin index into a label made of Resources.Pin and the one-based number;
 * any non-byte value gives null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;

namespace GALVETIX.Swift.CPS.Converters
{
	public class PioNameConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is byte))
			{
				return null;
			}

			var num = (byte)value;
			// Adding one happens in int, so index 0 shows as "1" and index 255 shows as "256"
			// without wrapping.
			return ExtensionMethods.FormatString("{0} {1}", Resources.Pin, num + 1);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
