/*
 * Returns Visibility.Visible when the bound value is non-null and its string form is non-empty,
 * and Collapsed otherwise; converting back always yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows;

namespace GALVETIX.Swift.CPS.Controls
{
	public class FilePathToImageConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null && value.ToString() != string.Empty)
			{
				return Visibility.Visible;
			}
			return Visibility.Collapsed;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
