/*
 * Extension checks that return a ValidationInfo or ValidationPropertyInfo describing success or
 * the failure. They cover free text, name identifiers, collections and single values of enums, and
 * handler names looked up in the configuration.
 */
namespace GALVETIX.Swift.EL.Objects.Validation
{
	using System;
	using System.Collections.ObjectModel;
	using System.Reflection;
	using Properties;

    public static class ValidationExtensions
    {
		/// <summary>
		/// Rejects null, empty and whitespace-only text, and text over 100 characters. The message
		/// includes the rejected text.
		/// </summary>
		public static ValidationInfo ValidateString(this string text)
		{
			if (string.IsNullOrWhiteSpace(text)
				 || string.IsNullOrEmpty(text)
				 || text.Length > 100)
			{
				return new ValidationInfo(ValidationResults.Invalid, string.Format("{0} = {1}", Resources.Validation_WrongTextLength, text));
			}
			return new ValidationInfo(ValidationResults.Success, "");
		}
		/// <summary>
		/// A name is rejected when it is blank or when NameRegulator finds a match in it. That
		/// pattern therefore describes what a name must not contain.
		/// </summary>
		public static ValidationInfo ValidateNameId(this string name)
		{
			if (string.IsNullOrWhiteSpace(name)
				 || string.IsNullOrEmpty(name)
				 || SwiftElValidationHelper.NameRegulator.IsMatch(name))
			{
				return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_StringContainsInvalidSymbols);
			}
			return new ValidationInfo(ValidationResults.Success, "");
		}
		/// <summary>
		/// A null or empty collection gives ItemRequired. Otherwise every index gets its own nested
		/// entry. For example, if the second element was cast from an undefined number, index 1 is
		/// marked Invalid while index 0 gets Success.
		/// </summary>
		public static ValidationPropertyInfo ValidateEnumCollection<T>(this ObservableCollection<T> collection, string propertyName)
		{
            if (collection == null || collection.Count == 0)
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid,
                    Resources.Validation_ItemRequired);
            }
            var validationInfo = new ValidationPropertyInfo(propertyName, ValidationResults.NotValidated, null);
            for (var i = 0; i < collection.Count; ++i)
			{
				if (!Enum.IsDefined(typeof(T), collection[i]))
				{
					validationInfo.NestedValidation(new ValidationListItemInfo(propertyName, ValidationResults.Invalid, i, Resources.Validation_InvalidEnumValue));
				}
                else
                {
                    validationInfo.NestedValidation(new ValidationListItemInfo(propertyName, ValidationResults.Success, i, null));
                }
			}
			return validationInfo;
		}
        /// <summary>
        /// Resolves the configuration root, then asks its SwiftHandlersPool for the handler name.
        /// Either failure is returned under propertyName.
        /// </summary>
        public static ValidationPropertyInfo ValidatePropHandlerName(this IElParent cfgObject, string handlerName, string propertyName)
        {
            SwiftElConfiguration global;
            var validationInfo = cfgObject.TryGetConfiguration(out global);
            if (validationInfo.IsValidly)
            {
                validationInfo = global.SwiftHandlersPool.Contains(handlerName);
                if (validationInfo.IsValidly)
                {
                    return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
                }
            }
            return new ValidationPropertyInfo(propertyName, validationInfo);
        }
        /// <summary>
        /// An undefined value, such as an integer cast to the enum outside its members, gives
        /// InternalError rather than Invalid.
        /// </summary>
        public static ValidationPropertyInfo ValidateEnum(this Enum e, string propertyName)
        {
            if (!Enum.IsDefined(e.GetType(), e))
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.InternalError, Resources.Validation_InvalidEnumValue);
            }
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
        }
    }
}
