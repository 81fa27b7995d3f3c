/*
 * Converts a sequence of names into a list of localized labels. Each name is resolved by
 * reflection to a binding class in GALVETIX.Swift.CPS.Properties.Bindings, and that class is bound
 * into the shared first slot of labels. The slot is then read back. A non-enumerable value yields
 * null, and ConvertBack always yields null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Properties.Bindings;
using ApplicationModels = GALVETIX.Swift.CPS.Models;

namespace GALVETIX.Swift.CPS.Converters
{
	/// <inheritdoc cref="IValueConverter" />
	/// <summary>
	/// Represents converter from List of <see cref="ActiveLevels" />
	/// </summary>
	public class ActiveLevelsConverter : IValueConverter
	{
		private ApplicationModels.EnumConverterModel labels = new ApplicationModels.EnumConverterModel();
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value != null)
			{
				List<string> items = null;

				// A string also passes this test, so a plain string value is walked character by
				// character.
				if (typeof(System.Collections.IEnumerable).IsAssignableFrom(value.GetType()))
				{
					items = new List<string>();
					foreach (var v in (System.Collections.IEnumerable)value)
					{
						if (!string.IsNullOrEmpty(v.ToString()))
						{
							// Type.GetType with a bare namespace-qualified name searches only the
							// calling assembly and the core library.
							var type = Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + v?.ToString());
							if (type != null)
							{
								if (Activator.CreateInstance(type) is ResourcesBindingExtension binding)
									binding.SetBinding(labels, ApplicationModels.EnumConverterModel.FirstEnumItemProperty);
							}

							// When no matching ResourcesBindingExtension is found, the slot keeps
							// its earlier text, so the previous item's label is added again.
							items.Add(labels.FirstEnumItem);
						}
					}

					return items;
				}

				return items;
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
