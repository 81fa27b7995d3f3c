/*
 * Dictionary key pairing a configuration item Type with a culture. Two keys match only when both
 * the Type and the culture are the same.
 */
using System;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.L18N.Keys
{
	public class SwiftElL18NItemKey : SwiftElL18NKey
	{
		private readonly Type _elConfigurationItem;

		public SwiftElL18NItemKey(Type elConfigurationItem, ElCulture culture)
			: base(culture)
		{
			if(elConfigurationItem == null)
				throw new ArgumentNullException("elConfigurationItem");

			_elConfigurationItem = elConfigurationItem;
		}

		public override bool Equals(object obj)
		{
			var key = obj as SwiftElL18NItemKey;

			if (key == null)
				return false;

			// Types are compared with the Type != operator, so a derived type never matches its
			// base type's key.
			if (_elConfigurationItem != key._elConfigurationItem)
				return false;

			if (Culture != key.Culture)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return ((HashCodePrimeNumber1 * HashCodePrimeNumber2) + _elConfigurationItem.GetHashCode()) * HashCodePrimeNumber2 + Culture.GetHashCode();
		}
	}
}
