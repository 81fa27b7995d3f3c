/*
 * Maps the three PullModes values to localized labels and back. The constructor binds the Off,
 * PullUp and Pull12V label resources to slots one to three of a single EnumConverterModel. Convert
 * reads the slot for each mode, and ConvertBack compares text against the same slots.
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
	/// Represents converter from <see cref="PullModes"/>
	/// </summary>
	public class DefaultPullStateConverter : IValueConverter
	{
		/// <summary>
		/// Slots one to three hold Off, PullUp and Pull12V; slots four and five are not bound.
		/// </summary>
		private ApplicationModels.EnumConverterModel labels = new ApplicationModels.EnumConverterModel();
		public DefaultPullStateConverter()
		{
			var offLabel = new Off();
			var pullUpLabel = new PullUp();
			var pull12VLabel = new Pull12V();
			offLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
			pullUpLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.SecondEnumItemProperty);
			pull12VLabel.SetBinding(labels, ApplicationModels.EnumConverterModel.ThirdEnumItemProperty);

		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				if (value != null && !string.IsNullOrEmpty(value.ToString()))
				{
					// Casting requires value to be PullModes; any other enum type throws
					// InvalidCastException.
					if ((PullModes)value == PullModes.Off)
						return labels.FirstEnumItem;
					if ((PullModes)value == PullModes.PullUp)
						return labels.SecondEnumItem;
					if ((PullModes)value == PullModes.Pull12V)
						return labels.ThirdEnumItem;
				}

				// A PullModes value outside the three handled members returns null.
				return null;
			}

			return null;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var str = value.ToString();
			// For example, "Pull: X" is compared as "X"; only the second colon-separated piece is
			// used.
			if (str.Contains(":")) str = str.Split(':')[1].Trim();
			if (str == labels.FirstEnumItem)
				return PullModes.Off;
			if (str == labels.SecondEnumItem)
				return PullModes.PullUp;
			if (str == labels.ThirdEnumItem)
				return PullModes.Pull12V;
			// Text that matches no label throws, so the binding sees a conversion error rather
			// than a null mode.
			throw new Exception(string.Format("Cannot convert, unknown value {0}", value));
		}
	}
}
