using System;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.Configurations.Models.Gpio.Enums;
using ApplicationModels = GALVETIX.Swift.CPS.Models;

namespace GALVETIX.Swift.CPS.Converters
{
	/// <inheritdoc cref="IValueConverter" />
	/// <summary>
	/// Represents converter from <see cref="DefaultVoltages"/>
	/// </summary>
	public class DefaultVoltagesConverter : IValueConverter
	{
		/// <summary>
		/// Seven voltages fill four slots of enum1 and three of enum2; the fourth and fifth slots
		/// of enum2 stay unbound.
		/// </summary>
		private ApplicationModels.EnumConverterModel enum1 = new ApplicationModels.EnumConverterModel();
		private ApplicationModels.EnumConverterModel enum2 = new ApplicationModels.EnumConverterModel();
		/// <summary>
		/// Each voltage label is bound to the slot that Convert and ConvertBack use for it. Moving
		/// a binding means changing both methods.
		/// </summary>
		public DefaultVoltagesConverter()
		{
			var kdp1 = new U_1V8();
			var kdp2 = new U_2V5();
			var kdp3 = new U_3V3();
			var kdp4 = new U_TTL5V();
			var kdp5 = new U_CMOS5V();
			var kdp6 = new U_9V();
			var kdp7 = new U_12V();
			kdp1.SetBinding(enum1, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			kdp2.SetBinding(enum1, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			kdp3.SetBinding(enum1, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			kdp4.SetBinding(enum1, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			kdp5.SetBinding(enum2, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			kdp6.SetBinding(enum2, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			kdp7.SetBinding(enum2, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);

		}
		/// <summary>
		/// Maps a DefaultVoltages value to its label. Null, empty text or an unmapped value gives
		/// null. A value of another type throws on the cast.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					if ((DefaultVoltages)value == DefaultVoltages.U_1V8)
						return enum1.FirstEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_2V5)
						return enum1.SecondEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_3V3)
						return enum1.ThirdEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_TTL5V)
						return enum1.FourthEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_CMOS5V)
						return enum2.FirstEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_9V)
						return enum2.SecondEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_12V)
						return enum2.ThirdEnumItem;
				}

				return null;
			}

			return null;
		}

		/// <summary>
		/// Reverses Convert. Null gives null, and text matching none of the seven labels throws.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// Drops any prefix up to the first colon, so "Level: 3.3" compares as "3.3".
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			if (str == enum1.FirstEnumItem)
				return DefaultVoltages.U_1V8;
			if (str == enum1.SecondEnumItem)
				return DefaultVoltages.U_2V5;
			if (str == enum1.ThirdEnumItem)
				return DefaultVoltages.U_3V3;
			if (str == enum1.FourthEnumItem)
				return DefaultVoltages.U_TTL5V;
			if (str == enum2.FirstEnumItem)
				return DefaultVoltages.U_CMOS5V;
			if (str == enum2.SecondEnumItem)
				return DefaultVoltages.U_9V;
			if (str == enum2.ThirdEnumItem)
				return DefaultVoltages.U_12V;
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
