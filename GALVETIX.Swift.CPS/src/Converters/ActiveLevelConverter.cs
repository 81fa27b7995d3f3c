/*
 * Converts an ActiveLevels value to a localized label and back for WPF bindings. The constructor
 * binds two resource label objects to the first and second slots of one EnumConverterModel.
 * Convert then reads those slots, and ConvertBack compares incoming text against the same slots,
 * so both directions use the same label text.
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
	/// Represents converter from <see cref="ActiveLevels" />
	/// </summary>
	public class ActiveLevelConverter : IValueConverter
	{
		/// <summary>
		/// Slot map set by the constructor: first slot is Low, second is Hi.
		/// </summary>
		private ApplicationModels.EnumConverterModel labels = new ApplicationModels.EnumConverterModel();
		public ActiveLevelConverter()
		{
			var activeLevelLabel = new ActiveLevel();
			var defaultStateLabel = new DefaultState();

			activeLevelLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			defaultStateLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					// The cast requires value to be boxed ActiveLevels; any other non-null type
					// raises InvalidCastException.
					if ((ActiveLevels)value == ActiveLevels.Low)
						return labels.FirstEnumItem;
					if ((ActiveLevels)value == ActiveLevels.Hi)
						return labels.SecondEnumItem;
				}

				return null;
			}

			return null;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// Only the text after the first colon is kept, so "Level: X" becomes "X", and "a:b:c"
			// becomes "b".
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			if (str == labels.FirstEnumItem)
				return ActiveLevels.Low;
			if (str == labels.SecondEnumItem)
				return ActiveLevels.Hi;
			// Text matching neither label throws instead of returning null.
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
