/*
 * Dictionary key pairing a boxed enum value with a culture. The constructor rejects null and
 * non-enum values. Two keys match only when the boxed values are equal, which needs the same enum
 * type and value, and the cultures are equal.
 */
using System;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.L18N.Keys
{
	public class SwiftElL18NEnumKey : SwiftElL18NKey
	{
		private readonly object _elEnumValue;

		public SwiftElL18NEnumKey(object elEnumValue, ElCulture culture)
			: base(culture)
		{
			if (elEnumValue == null)
				throw new ArgumentNullException("elEnumValue");

			if (!elEnumValue.GetType().IsEnum)
				throw new ArgumentException("elEnumValue that has been passed is not enum.");

			_elEnumValue = elEnumValue;
		}

		public override bool Equals(object obj)
		{
			var key = obj as SwiftElL18NEnumKey;

			if (key == null)
				return false;

			if (!_elEnumValue.Equals(key._elEnumValue))
				return false;

			if (Culture != key.Culture)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			// With value hash h and culture hash c, this gives (338 + h) * 26 + c.
			return ((HashCodePrimeNumber1 * HashCodePrimeNumber2) + _elEnumValue.GetHashCode()) * HashCodePrimeNumber2 + Culture.GetHashCode();
		}
	}
}
