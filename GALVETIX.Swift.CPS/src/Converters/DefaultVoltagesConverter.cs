/*
 * Maps the seven DefaultVoltages values to localized labels and back. The constructor binds each
 * voltage label resource to one slot: the four lowest voltages go to labels, and CMOS 5 V, 9 V and
 * 12 V go to moreLabels. Convert returns the text of the slot assigned to a value, and ConvertBack
 * finds which slot holds the given text. Adding a voltage means choosing a free slot (moreLabels
 * four or five) and updating all three members in step.
 */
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
		/// Seven voltages fill four slots of labels and three of moreLabels; the fourth and fifth slots
		/// of moreLabels stay unbound.
		/// </summary>
		private ApplicationModels.EnumConverterModel labels = new ApplicationModels.EnumConverterModel();
		private ApplicationModels.EnumConverterModel moreLabels = new ApplicationModels.EnumConverterModel();
		/// <summary>
		/// TTL 5 V and CMOS 5 V live in different models (labels slot four and moreLabels slot
		/// one), so their label texts must differ for ConvertBack to tell them apart.
		/// </summary>
		public DefaultVoltagesConverter()
		{
			var u1V8Label = new U_1V8();
			var u2V5Label = new U_2V5();
			var u3V3Label = new U_3V3();
			var uTtl5VLabel = new U_TTL5V();
			var uCmos5VLabel = new U_CMOS5V();
			var u9VLabel = new U_9V();
			var u12VLabel = new U_12V();
			u1V8Label.SetBinding(labels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			u2V5Label.SetBinding(labels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			u3V3Label.SetBinding(labels, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			uTtl5VLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			// The second model starts at its first slot, so moreLabels.FirstEnumItem is CMOS 5 V,
			// not a continuation of labels.
			uCmos5VLabel.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			u9VLabel.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			u12VLabel.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);

		}
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					// Example: U_9V skips the four labels checks and the CMOS check, then returns
					// moreLabels.SecondEnumItem.
					if ((DefaultVoltages)value == DefaultVoltages.U_1V8)
						return labels.FirstEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_2V5)
						return labels.SecondEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_3V3)
						return labels.ThirdEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_TTL5V)
						return labels.FourthEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_CMOS5V)
						return moreLabels.FirstEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_9V)
						return moreLabels.SecondEnumItem;
					if ((DefaultVoltages)value == DefaultVoltages.U_12V)
						return moreLabels.ThirdEnumItem;
				}

				// Any DefaultVoltages number outside the seven named members returns null.
				return null;
			}

			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// Text after the first colon is used, so "Voltage: X" is matched as "X".
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			// Checks follow the same slot order as Convert; with duplicate label texts, the first
			// matching slot decides.
			if (str == labels.FirstEnumItem)
				return DefaultVoltages.U_1V8;
			if (str == labels.SecondEnumItem)
				return DefaultVoltages.U_2V5;
			if (str == labels.ThirdEnumItem)
				return DefaultVoltages.U_3V3;
			if (str == labels.FourthEnumItem)
				return DefaultVoltages.U_TTL5V;
			if (str == moreLabels.FirstEnumItem)
				return DefaultVoltages.U_CMOS5V;
			if (str == moreLabels.SecondEnumItem)
				return DefaultVoltages.U_9V;
			if (str == moreLabels.ThirdEnumItem)
				return DefaultVoltages.U_12V;
			// Unknown text throws instead of yielding null.
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
