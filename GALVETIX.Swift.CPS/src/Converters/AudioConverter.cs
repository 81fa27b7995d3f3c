/*
 * Maps AdcPreampliferGains members to the text in their StringValueAttribute and back. Convert
 * passes any other non-null value through unchanged. ConvertBack removes a "prefix:" part, then
 * scans every enum member for matching attribute text, and throws if none matches.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;

namespace GALVETIX.Swift.CPS.Converters
{
    /// <inheritdoc cref="IValueConverter" />
    /// <summary>
    /// Represents converter from <see cref="AdcPreampliferGains" /> to text and from text to <see cref="AdcPreampliferGains" />
    /// </summary>
	public class AudioConverter : IValueConverter
    {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value is AdcPreampliferGains)
				{
					var item = (AdcPreampliferGains)Enum.Parse(typeof(AdcPreampliferGains), value.ToString());
					// A value with no member of that name, such as an undefined numeric value,
					// gives an empty array, and the method returns null.
					var memInfo = typeof(AdcPreampliferGains).GetMember(value.ToString());
					if (memInfo.Length > 0)
					{
						// Indexing [0] requires every member to carry a StringValueAttribute; a
						// member without one throws IndexOutOfRangeException.
						var stringValue = ((StringValueAttribute)memInfo[0].GetCustomAttributes(
							typeof(StringValueAttribute), false)[0]).Value;

						if (!string.IsNullOrEmpty(stringValue)) return stringValue;

						return null;
					}
					return null;
				}
				return value;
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
			// For example, "Gain: X" is reduced to "X" before matching.
			if (str.Contains(":")) str = str.Split(':')[1].Trim();

			var type = typeof(AdcPreampliferGains);

			// Members are tried in declaration order, and the first one whose attribute text
			// equals str wins, so duplicate texts always resolve to the earliest member.
			foreach (var name in Enum.GetValues(type))
			{
				var memInfo = type.GetMember(name.ToString());
				if (memInfo.Length <= 0) continue;
				var stringValue = ((StringValueAttribute) memInfo[0].GetCustomAttributes(typeof(StringValueAttribute), false)[0]).Value;
				if (!string.IsNullOrEmpty(stringValue) && stringValue.Equals(str))
					return Enum.Parse(typeof(AdcPreampliferGains), name.ToString());
			}
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
