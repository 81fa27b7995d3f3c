/*
 * Shows NrfAddressFieldWidth names without their leading underscore and restores it when parsing
 * back. For a name of the form _N, Convert shows N and ConvertBack rebuilds _N.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.Configurations.Models.Nrf;

namespace GALVETIX.Swift.CPS.Converters
{
	public class WidthAddressConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A name with no underscore returns null, and only the piece between the first and
			// second underscore is returned.
			if (value != null && value.ToString().Contains("_"))
			{
				var temp = value.ToString().Split('_');
				if (temp.Length > 1)
				{
					return temp[1];
				}

				return null;
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			if (value.ToString() == "")
				return null;

			var str = value.ToString();
			// For example, "Width: N" becomes "N" before the underscore is put back.
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			str = "_" + str;
			// Enum.Parse throws ArgumentException when the rebuilt name is not a member.
			return (NrfAddressFieldWidth)Enum.Parse(typeof(NrfAddressFieldWidth), str);
		}
	}
}
