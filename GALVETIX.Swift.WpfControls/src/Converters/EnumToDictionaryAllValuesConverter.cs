/*
 * Turns one enum value into a dictionary of every value of that enum's type, keyed by value with
 * the EnumWrapper text as label; the input only selects the type. ConvertBack always throws, so
 * bindings must be one-way.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;


namespace GALVETIX.Swift.WpfControls.Converters
{
	public class EnumToDictionaryAllValuesConverter: IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			Dictionary<System.Enum, string> retRes = new Dictionary<System.Enum, string>();
			if (value == null) return retRes;
			Helpers.EnumWrapper ew = new Helpers.EnumWrapper((System.Enum)value);
			// Dictionary.Add throws if the wrapper list yields one value twice.
			foreach (Helpers.EnumWrapper tm in ew.GetFullList()) retRes.Add(tm.Value, tm.ToString());

			return retRes;

		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new System.Exception("EnumToDictionaryAllValuesConverter: ConvertBack is not emplemented");
		}
	}
}
