/*
 * Abstract base for localization keys that stores the culture and forces subclasses to define
 * equality and hashing together.
 */
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.L18N.Keys
{
	public abstract class SwiftElL18NKey
	{
		protected const int HashCodePrimeNumber1 = 13;
		protected const int HashCodePrimeNumber2 = 26;

		protected readonly ElCulture Culture;

		public abstract override bool Equals(object obj);

		public abstract override int GetHashCode();

		protected SwiftElL18NKey(ElCulture culture)
		{
			Culture = culture;
		}
	}
}
