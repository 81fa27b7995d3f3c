/*
 * Converts a sequence of ProfileTypes into a list of display names by passing each item through
 * PioModeConverter.Contver. A non-enumerable value gives null, and ConvertBack throws, so only
 * one-way bindings work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;

namespace GALVETIX.Swift.CPS.Converters
{
	public class PioModesConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var list = value as IEnumerable;

			if (list is null)
			{
				return null;
			}

			var result = new List<string>();

			// The foreach casts each element, so an element of any other type throws
			// InvalidCastException.
			foreach (PioProfileBase.ProfileTypes type in list)
			{
				result.Add((string)PioModeConverter.Contver(type));
			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException($"{GetType()} : The method 'ConvertBack' is not implemented.");
		}
	}
}
