/*
 * Builds both localization dictionaries by reflecting over the exported types of the assembly that
 * contains this provider. Configuration item classes take names and hints from their item
 * localization attributes. Enum members take names from their enum localization attributes.
 * SwiftElL18NStorage calls both methods from its static constructor and from its provider setter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.L18N.Keys;
using GALVETIX.Swift.EL.L18N.Values;
using GALVETIX.Swift.EL.Objects;
using System.Reflection;

namespace GALVETIX.Swift.EL.L18N.Providers
{
	public class SwiftElL18NAttrProvider : ISwiftElL18NProvider
	{
		readonly Assembly _currentAssembly = Assembly.GetExecutingAssembly();

		public Dictionary<SwiftElL18NItemKey, SwiftElL18NItemValue> BuildElItemL18NDictionary()
		{
			var items = new Dictionary<SwiftElL18NItemKey, SwiftElL18NItemValue>();

			var configItems = _currentAssembly.GetExportedTypes()
				.Where(type => type.IsSubclassOf(typeof(SwiftElConfigurationItem)));

			foreach (var configItem in configItems)
			{
				var attrs = configItem.GetCustomAttributes(false);

				var xmlTypeAttr = attrs
					.FirstOrDefault(attr => attr is XmlTypeAttribute)
					as XmlTypeAttribute;

				var attributes = attrs
					.Where(attr => attr is ElItemLocalizationAttribute)
					.ToList();
				
				// A class with no localization attribute still gets one English entry, so lookups
				// for it resolve without the storage fallback.
				if (attributes.Count == 0)
				{
					var key = new SwiftElL18NItemKey(configItem, ElCulture.En);

					if (xmlTypeAttr != null)
					{
						items.Add(key, new SwiftElL18NItemValue { Name = xmlTypeAttr.TypeName });
					}
					else
					{
						items.Add(key, new SwiftElL18NItemValue { Name = configItem.Name });
					}

					continue;
				}

				foreach (var attribute in attributes)
				{
					var attr = (ElItemLocalizationAttribute)attribute;
					var typeName = (xmlTypeAttr == null) ? configItem.Name : xmlTypeAttr.TypeName;
					// An empty attribute Name falls back to the XmlType name, or to the class name
					// when XmlType is absent; e.g. [XmlType("Foo")] plus an unnamed attribute
					// gives Name "Foo".
					var localizedName = string.IsNullOrEmpty(attr.Name) ? typeName : attr.Name;

					// Add throws ArgumentException if two attributes on one class map to the same
					// culture.
					items.Add(new SwiftElL18NItemKey(configItem, attr.Culture.ToElCulture()),
						          new SwiftElL18NItemValue {Name = localizedName, Hint = attr.Hint});
				}
			}

			return items;
		}

		public Dictionary<SwiftElL18NEnumKey, SwiftElL18NEnumValue> BuildElEnumL18NDictionary()
		{
			var enums = new Dictionary<SwiftElL18NEnumKey, SwiftElL18NEnumValue>();

			var enumTypes = _currentAssembly.GetExportedTypes()
				.Where(type => type.IsEnum);
			
			foreach (var enumType in enumTypes)
			{
				var elments = System.Enum.GetValues(enumType);

				foreach (var element in elments)
				{
					// The attributes sit on the enum field, so the name from ToString is used to
					// find that field's member info.
					var attrs = element
		              .GetType()
		              .GetMember(element.ToString())[0]
		              .GetCustomAttributes(false)
		              .Where(attr => attr is ElEnumLocalizationAttribute);

					foreach (var attr in attrs)
	                {
	                    var locAttr = (ElEnumLocalizationAttribute)attr;
	                    var key = new SwiftElL18NEnumKey(element, locAttr.Culture.ToElCulture());
	                    var value = new SwiftElL18NEnumValue {Name = locAttr.Value};

						// Values without any attribute get no entry here; the storage falls back
						// to ToString at lookup time.
						enums.Add(key, value);
	                }
				}
			}

			return enums;
		}
	}
}
