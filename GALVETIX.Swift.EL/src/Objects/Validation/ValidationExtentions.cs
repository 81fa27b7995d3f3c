/*
 * Extension methods that validate strings, names, enum values, enum lists and handler references.
 * Each returns a Success, Invalid or InternalError result with a resource message instead of
 * throwing, so callers can collect results with NestedValidation. The handler check first reaches
 * the owning configuration through TryGetConfiguration, then looks in its handler pool.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects.Validation
{
    /// <summary>
    /// Класс методов расширений для элементов валидации.
    /// </summary>
    public static class ValidationExtentions
    {
        /// <summary>
        /// Валидация строки на непустое значение, не превышающее длину 100 символов.
        /// </summary>
        /// <param name="text">Строка.</param>
        public static ValidationInfo ValidateString(this string text)
        {
            // Accepts 1 to 100 characters that are not all whitespace. For example, 100 letters
            // pass, 101 fail, and "   " fails. Length counts UTF-16 code units, and the failure
            // message repeats the text.
            if (!string.IsNullOrWhiteSpace(text) && !string.IsNullOrEmpty(text) && text.Length <= 100)
                return new ValidationInfo(ValidationResults.Success, string.Empty);

            return new ValidationInfo(ValidationResults.Invalid, $"{Resources.Validation_WrongTextLength} = {text}");
        }

        /// <summary>
        /// Валидация имени на отсутствие недопустимых символов.
        /// </summary>
        public static ValidationInfo ValidateNameId(this string name)
        {
            // A match of NameRegulator means the name is rejected, so the regex describes what a
            // name must not contain. Blank or null names fail before the regex runs.
            if (!string.IsNullOrWhiteSpace(name) && !string.IsNullOrEmpty(name) && !SwiftElValidationHelper.NameRegulator.IsMatch(name))
                return new ValidationInfo(ValidationResults.Success, string.Empty);

            return new ValidationInfo(ValidationResults.Invalid, Resources.Validation_StringContainsInvalidSymbols);
        }
        /// <summary>
        /// Валидация коллекции на непустое значение а так же на корректность перечисляемых элементов.
        /// </summary>
        /// <param name="collection">Коллекция.</param>
        /// <param name="propertyName">Имя свойства.</param>
        public static ValidationPropertyInfo ValidateEnumCollection<T>(this ObservableCollection<T> collection, string propertyName)
        {
            // A null or empty list is invalid. Otherwise each item gets its own result carrying
            // its index; for example, an undefined value at position 2 is reported at index 2. T
            // must be an enum type, or Enum.IsDefined throws.
            if (collection == null || collection.Count == 0)
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_ItemRequired);

            var spi = new ValidationPropertyInfo(propertyName, ValidationResults.NotValidated);

            for (int i = 0; i < collection.Count; i++)
            {
                if (!Enum.IsDefined(typeof(T), collection[i]))
                    spi.NestedValidation(new ValidationListItemInfo(propertyName, ValidationResults.Invalid, i, Resources.Validation_InvalidEnumValue));
                else
                    spi.NestedValidation(new ValidationListItemInfo(propertyName, ValidationResults.Success, i, null));
            }
            return spi;
        }

        /// <summary>
        /// Reaches the configuration first, then checks the pool for the handler name. The info
        /// from whichever step fails is wrapped under propertyName.
        /// </summary>
        public static ValidationPropertyInfo ValidatePropHandlerName(this IElParent cfgObject, string handlerName, string propertyName)
        {
            SwiftElConfiguration cfg;
            var vi = cfgObject.TryGetConfiguration(out cfg);
            if (vi.IsValidly)
            {
                vi = cfg.SwiftHandlersPool.Contains(handlerName);
                if (vi.IsValidly)
                    return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
            }

            return new ValidationPropertyInfo(propertyName, vi);
        }
        /// <summary>
        /// Валидация Enum-значения
        /// </summary>
        /// <param name="e">Значение</param>
        /// <param name="propertyName">Имя свойства.</param>
        public static ValidationPropertyInfo ValidateEnum(this Enum e, string propertyName)
        {
            // An undefined value, such as a combination of flags that is not itself declared, is
            // reported as InternalError rather than Invalid.
            if (!Enum.IsDefined(e.GetType(), e))
                return new ValidationPropertyInfo(propertyName, ValidationResults.InternalError, Resources.Validation_InvalidEnumValue);

            return new ValidationPropertyInfo(propertyName, ValidationResults.Success, null);
        }
    }
}
