/*
 * Turns PioProfileBase.ProfileTypes values into display names and back. Contver tries a fixed
 * dictionary of resource strings first, then a resource lookup by the enum name, and finally the
 * raw enum name. ConvertBack reverses the dictionary by value and otherwise parses the text as an
 * enum name. PioModesConverter reuses Contver for whole lists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.Configurations.Models.Gpio.Profiles;

namespace GALVETIX.Swift.CPS.Converters
{
	public class PioModeConverter : IValueConverter
	{
		/// <summary>
		/// Built once when the class is first used, so it holds resource strings in the culture
		/// active at that moment; a later culture switch does not change these entries. The
		/// RadioState input and output keys map to resources whose names differ from the enum
		/// names.
		/// </summary>
		internal static Dictionary<PioProfileBase.ProfileTypes, string> ResourcesDictionary =
			new Dictionary<PioProfileBase.ProfileTypes, string>()
			{
				{PioProfileBase.ProfileTypes.Unassigned, Resources.Unassigned},
				{PioProfileBase.ProfileTypes.Input1, Resources.Input1},
				{PioProfileBase.ProfileTypes.Input2, Resources.Input2},
				{PioProfileBase.ProfileTypes.Input3, Resources.Input3},
				{PioProfileBase.ProfileTypes.Input4, Resources.Input4},
				{PioProfileBase.ProfileTypes.Input5, Resources.Input5},
				{PioProfileBase.ProfileTypes.Input6, Resources.Input6},
				{PioProfileBase.ProfileTypes.Input7, Resources.Input7},
				{PioProfileBase.ProfileTypes.Input8, Resources.Input8},
				{PioProfileBase.ProfileTypes.Input9, Resources.Input9},
				{PioProfileBase.ProfileTypes.Input10, Resources.Input10},
				{PioProfileBase.ProfileTypes.CsqInput, Resources.CsqInput},
				{PioProfileBase.ProfileTypes.RadioStateInput, Resources.InputRadioState},
				{PioProfileBase.ProfileTypes.Output1, Resources.Output1},
				{PioProfileBase.ProfileTypes.Output2, Resources.Output2},
				{PioProfileBase.ProfileTypes.Output3, Resources.Output3},
				{PioProfileBase.ProfileTypes.Output4, Resources.Output4},
				{PioProfileBase.ProfileTypes.Output5, Resources.Output5},
				{PioProfileBase.ProfileTypes.Output6, Resources.Output6},
				{PioProfileBase.ProfileTypes.Output7, Resources.Output7},
				{PioProfileBase.ProfileTypes.Output8, Resources.Output8},
				{PioProfileBase.ProfileTypes.Output9, Resources.Output9},
				{PioProfileBase.ProfileTypes.Output10, Resources.Output10},
				{PioProfileBase.ProfileTypes.PttOutput, Resources.PttOutput},
				{PioProfileBase.ProfileTypes.RadioStateOutput, Resources.OutputRadioState}
		  };

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is PioProfileBase.ProfileTypes))
			{
				return null;
			}

			return Contver((PioProfileBase.ProfileTypes)value);
		}

		/// <summary>
		/// Example: Input3 is found in the dictionary and returns Resources.Input3. A member not
		/// listed is looked up as a resource named after the member, and if none exists, its name
		/// is returned as is.
		/// </summary>
		internal static object Contver(PioProfileBase.ProfileTypes value)
		{
			if (ResourcesDictionary.ContainsKey(value))
			{
				return ResourcesDictionary[value];
			}

			var name = Resources.ResourceManager.GetString(value.ToString());

			if (!string.IsNullOrEmpty(name))
			{
				return name;
			}

			return value.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (!(value is string valueString))
			{
				return null;
			}

			if (ResourcesDictionary.ContainsValue(valueString))
			{
				// If two keys share the same text, the first key in the dictionary's enumeration
				// order is returned.
				return ResourcesDictionary.FirstOrDefault((v) => { return v.Value.Equals(valueString); }).Key;
			}

			// This reverses Contver's last fallback, where the bare enum name was shown;
			// Enum.TryParse also accepts numeric strings.
			if (Enum.TryParse(valueString, out PioProfileBase.ProfileTypes result))
			{
				return result;
			}

			// Text from the ResourceManager fallback that is neither a dictionary value nor an
			// enum name comes back as null.
			return null;
		}
	}
}
