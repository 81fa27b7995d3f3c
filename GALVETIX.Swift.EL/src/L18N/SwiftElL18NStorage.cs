/*
 * Global store of localized names for configuration item types and enum values. The static
 * constructor installs the attribute-based provider and fills both dictionaries, and assigning a
 * new provider rebuilds them. A lookup tries the requested culture first, then English. If neither
 * is found, it adds an English entry built from the type name or the enum's ToString, so the
 * dictionaries grow as lookups run.
 */
using System;
using System.Collections.Generic;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.L18N.Keys;
using GALVETIX.Swift.EL.L18N.Providers;
using GALVETIX.Swift.EL.L18N.Values;

namespace GALVETIX.Swift.EL.L18N
{
	public static class SwiftElL18NStorage
	{
		static SwiftElL18NStorage()
		{
			m_l18NProvider = new SwiftElL18NAttrProvider();

			BuildLocalization();
		}

		public static Dictionary<SwiftElL18NItemKey, SwiftElL18NItemValue> ElL18NItems { get; private set; }
		public static Dictionary<SwiftElL18NEnumKey, SwiftElL18NEnumValue> ElL18NEnums { get; private set; }

		private static ISwiftElL18NProvider m_l18NProvider;
		public static ISwiftElL18NProvider L18NProvider
		{
			get { return m_l18NProvider; }
			set
			{
				m_l18NProvider = value;
				// Rebuilding replaces both dictionaries and drops any fallback entries added by
				// earlier lookups.
				BuildLocalization();
			}
		}

		public static SwiftElL18NItemValue GetSwiftElItemL18N(Type elConfigItemType, ElCulture culture = ElCulture.En)
		{
			if (elConfigItemType == null)
				throw new ArgumentNullException("elConfigItemType");

			var key = new SwiftElL18NItemKey(elConfigItemType, culture);

			if (ElL18NItems.ContainsKey(key))
			{
				return ElL18NItems[key];
			}

			// A type with only an En entry, asked for another culture, returns that En value. A
			// type with no entry gets Name = Type.Name, not its XmlType name.
			var nEnKey = new SwiftElL18NItemKey(elConfigItemType, ElCulture.En);

			if (!ElL18NItems.ContainsKey(nEnKey))
			{
				ElL18NItems.Add(nEnKey, new SwiftElL18NItemValue { Name = elConfigItemType.Name });
			}

			return ElL18NItems[nEnKey];
		}

		public static SwiftElL18NEnumValue GetSwiftElEnumL18N(object elEnumValue, ElCulture culture = ElCulture.En)
		{
			if (elEnumValue == null)
				throw new ArgumentNullException("elEnumValue");

			var key = new SwiftElL18NEnumKey(elEnumValue, culture);

			if (ElL18NEnums.ContainsKey(key))
			{
				return ElL18NEnums[key];
			}

			var nEnKey = new SwiftElL18NEnumKey(elEnumValue, ElCulture.En);

			// The ToString fallback is stored under En, so later lookups in any missing culture
			// return this same value.
			if (!ElL18NEnums.ContainsKey(nEnKey))
			{
				ElL18NEnums.Add(nEnKey, new SwiftElL18NEnumValue { Name = elEnumValue.ToString() });
			}

			return ElL18NEnums[nEnKey];
		}

		private static void BuildLocalization()
		{
			ElL18NItems = L18NProvider.BuildElItemL18NDictionary();
			ElL18NEnums = L18NProvider.BuildElEnumL18NDictionary();
		}

	}
}
