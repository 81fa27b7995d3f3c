/*
 * Maps the ten DefaultDebounceTimeouts values to localized labels and back. The constructor binds
 * each label resource to a fixed slot across labels and moreLabels. Convert reads the slot
 * assigned to each value, and ConvertBack matches text against the same slots. The slot assignment
 * is not in numeric order, so the constructor, Convert and ConvertBack must be changed together;
 * one mismatch would make a value display or parse as a different timeout.
 */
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
		/// five and five across labels and moreLabels.
		/// </summary>
		private ApplicationModels.EnumConverterModel labels = new ApplicationModels.EnumConverterModel();
		private ApplicationModels.EnumConverterModel moreLabels = new ApplicationModels.EnumConverterModel();
		/// <summary>
		/// The slot assignment is: labels holds Disabled, 100, 900, 200 and 400 ms in slots one to
		/// five, and moreLabels holds 250, 300, 350, 700 and 500 ms.
		/// </summary>
		public DefaultDebounceTimeoutsConverter()
		{
			var disabledLabel = new Disabled();
			var ms100Label = new ms_100();
			var ms900Label = new ms_900();
			var ms200Label = new ms_200();
			var ms250Label = new ms_250();
			var ms300Label = new ms_300();
			var ms350Label = new ms_350();
			var ms400Label = new ms_400();
			var ms500Label = new ms_500();
			var ms700Label = new ms_700();
			// Each SetBinding targets one slot; binding two labels to the same slot would leave
			// only the later one visible.
			disabledLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			ms100Label.SetBinding(labels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			ms900Label.SetBinding(labels, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			ms200Label.SetBinding(labels, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			ms250Label.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			ms300Label.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			ms350Label.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);
			ms700Label.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.FourthEnumItemProperty);
			// The 400 ms label goes to the fifth slot of labels, and the 500 ms label goes to the
			// fifth slot of moreLabels; these two are bound after the others.
			ms400Label.SetBinding(labels, ApplicationModels.EnumConverterModel.FifthEnumItemProperty);
			ms500Label.SetBinding(moreLabels, ApplicationModels.EnumConverterModel.FifthEnumItemProperty);
		}

		/// <summary>
		/// Example: ms_700 takes the moreLabels.FourthEnumItem branch and returns that slot's text.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					// Each comparison casts value, so any type other than DefaultDebounceTimeouts
					// throws InvalidCastException.
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.Disabled)
						return labels.FirstEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_100)
						return labels.SecondEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_900)
						return labels.ThirdEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_200)
						return labels.FourthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_400)
						return labels.FifthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_250)
						return moreLabels.FirstEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_300)
						return moreLabels.SecondEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_350)
						return moreLabels.ThirdEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_700)
						return moreLabels.FourthEnumItem;
					if ((DefaultDebounceTimeouts)value == DefaultDebounceTimeouts.ms_500)
						return moreLabels.FifthEnumItem;
				}

				// A numeric value that matches none of the ten members falls through to null.
				return null;
			}

			return null;
		}
		/// <summary>
		/// The checks run in the same slot order as Convert. If two slots hold identical text, the
		/// earlier check wins, so the later value cannot be chosen from the UI.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// Text after the first colon is kept, so "Timeout: X" is matched as "X".
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			if (str == labels.FirstEnumItem)
				return DefaultDebounceTimeouts.Disabled;
			if (str == labels.SecondEnumItem)
				return DefaultDebounceTimeouts.ms_100;
			if (str == labels.ThirdEnumItem)
				return DefaultDebounceTimeouts.ms_900;
			if (str == labels.FourthEnumItem)
				return DefaultDebounceTimeouts.ms_200;
			if (str == labels.FifthEnumItem)
				return DefaultDebounceTimeouts.ms_400;
			if (str == moreLabels.FirstEnumItem)
				return DefaultDebounceTimeouts.ms_250;
			if (str == moreLabels.SecondEnumItem)
				return DefaultDebounceTimeouts.ms_300;
			if (str == moreLabels.ThirdEnumItem)
				return DefaultDebounceTimeouts.ms_350;
			// Continuing the example, the text shown for ms_700 matches moreLabels.FourthEnumItem
			// here and returns ms_700, which closes the round trip.
			if (str == moreLabels.FourthEnumItem)
				return DefaultDebounceTimeouts.ms_700;
			if (str == moreLabels.FifthEnumItem)
				return DefaultDebounceTimeouts.ms_500;
			// Text that matches no slot throws instead of returning null.
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
