using System;
using System.Globalization;
using System.Windows.Data;
using ApplicationModels = GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;

namespace GALVETIX.Swift.CPS.Converters
{
	/// <inheritdoc cref="IValueConverter" />
	/// <summary>
	/// Represents converter from <see cref="DefaultDebounceTimeouts"/>
	/// </summary>
	public class DefaultDebounceTimeoutsConverter : IValueConverter
	{
		/// <summary>
		/// Two models are used because each holds only five label slots, so ten timeouts are split
		/// five and five across enum1 and enum2.
		/// </summary>
		private ApplicationModels.EnumConverterModel enum1 = new ApplicationModels.EnumConverterModel();
		private ApplicationModels.EnumConverterModel enum2 = new ApplicationModels.EnumConverterModel();
		/// <summary>
		/// Binds each localized label to one slot. Convert and ConvertBack read the same slots, so
		/// any change to a slot here must be made in both methods too.
		/// </summary>
		public DefaultDebounceTimeoutsConverter()
		{
			var kdp1 = new Disabled();
			var kdp2 = new ms_100();
			var kdp3 = new ms_900();
			var kdp4 = new ms_200();
			var kdp5 = new ms_250();
			var kdp6 = new ms_300();
			var kdp7 = new ms_350();
			var kdp8 = new ms_400();
			var kdp9 = new ms_500();
			var kdp10 = new ms_700();
			kdp1.SetBinding(enum1, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			kdp2.SetBinding(enum1, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			kdp3.SetBinding(enum1, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			kdp4.SetBinding(enum1, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			kdp5.SetBinding(enum2, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			kdp6.SetBinding(enum2, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			kdp7.SetBinding(enum2, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			kdp10.SetBinding(enum2, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			// These two bindings fill the fifth slots and are set after the others. Order of
			// binding does not matter; only the slot each label lands in does.
			kdp8.SetBinding(enum1, ApplicationModels.EnumConverterModel.FifthEnumItemProperty);
			kdp9.SetBinding(enum2, ApplicationModels.EnumConverterModel.FifthEnumItemProperty);
		}

		/// <summary>
		/// Maps a DefaultDebounceTimeouts value to its label. Null, an empty ToString result or a
		/// timeout with no branch gives null.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					// The cast requires the value to be a boxed DefaultDebounceTimeouts; any other
					// non-null type throws InvalidCastException.
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.Disabled)
						return enum1.FirstEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_100)
						return enum1.SecondEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_900)
						return enum1.ThirdEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_200)
						return enum1.FourthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_400)
						return enum1.FifthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_250)
						return enum2.FirstEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_300)
						return enum2.SecondEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_350)
						return enum2.ThirdEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_700)
						return enum2.FourthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_500)
						return enum2.FifthEnumItem;
				}

				return null;
			}

			return null;
		}
		/// <summary>
		/// Maps a label back to its timeout. Null gives null; text matching no slot throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// Text such as "Debounce: 100" keeps only what follows the first colon, trimmed. A
			// second colon cuts the label short, because only element 1 is kept.
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			// Matching is exact and ordinal, so labels in any other case or with stray spaces fall
			// through to the exception.
			if (str == enum1.FirstEnumItem)
				return DefaultDebounceTimeouts.Disabled;
			if (str == enum1.SecondEnumItem)
				return DefaultDebounceTimeouts.ms_100;
			if (str == enum1.ThirdEnumItem)
				return DefaultDebounceTimeouts.ms_900;
			if (str == enum1.FourthEnumItem)
				return DefaultDebounceTimeouts.ms_200;
			if (str == enum1.FifthEnumItem)
				return DefaultDebounceTimeouts.ms_400;
			if (str == enum2.FirstEnumItem)
				return DefaultDebounceTimeouts.ms_250;
			if (str == enum2.SecondEnumItem)
				return DefaultDebounceTimeouts.ms_300;
			if (str == enum2.ThirdEnumItem)
				return DefaultDebounceTimeouts.ms_350;
			if (str == enum2.FourthEnumItem)
				return DefaultDebounceTimeouts.ms_700;
			if (str == enum2.FifthEnumItem)
				return DefaultDebounceTimeouts.ms_500;
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
