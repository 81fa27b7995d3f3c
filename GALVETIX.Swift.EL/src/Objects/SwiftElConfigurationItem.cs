/*
 * Base for configuration items that form a parent/child tree, report property changes and validate
 * themselves by reflection. SetParent stores the parent, then passes this item as parent to each
 * non-null public property value whose declared type implements IElChild, so one call links a
 * whole subtree. Validate defaults to BaseItemValidate, which sends every non-null public property
 * through ValidateEnumPropAttributes and also validates any ISwiftElValidable value. Enum values
 * marked with AllowInSwiftEventCollectionAttribute are Invalid unless GetFirst finds an enclosing
 * collection whose exact type the attribute lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Objects
{
    public abstract class SwiftElConfigurationItem : ISwiftElValidable, INotifyPropertyChanged, IElParent, IElChild
    {
        /// <summary>
        /// Stays null until SetParent is called, so GetParent returns null for an unlinked item.
        /// </summary>
        private IElParent m_elParent;

        public IElParent GetParent()
        {
            return m_elParent;
        }

        public virtual void SetParent(IElParent parent)
        {
            // Rejecting null means the parent, once set, can only be replaced and never cleared.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
            m_elParent = parent;

            var properties = GetType().GetProperties();
            foreach (var propertyInfo in properties)
            {
                // The test uses the declared property type, so an IElChild held in a property
                // declared as object is not linked.
                if (typeof(IElChild).IsAssignableFrom(propertyInfo.PropertyType))
                {
                    var value = propertyInfo.GetValue(this, null) as IElChild;
                    if (value != null)
                    {
                        // A child that is itself a configuration item repeats this walk, so the
                        // linking goes down the whole tree.
                        value.SetParent(this);
                    }
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Метод вызова события PropertyChanged.
        /// Используется атрибут [CallerMemberName].
        /// </summary>
        /// <param name="propertyName"></param>
        protected internal virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event SwiftElValidationEventHandler Validated;

        protected internal virtual void OnValidated(ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new SwiftElValidationEventArgs(validationInfo));
        }

        public virtual ValidationPropertyInfo ValidateEnumPropAttributes(string validatePropertyName, object value)
        {
            var propertyInfo = new ValidationPropertyInfo(validatePropertyName, ValidationResults.Success, null);

            // A null value has nothing to check and counts as Success.
            if (value == null)
                return propertyInfo;

            // A string is IEnumerable of char, so it is excluded here; it then fails the IsEnum
            // test and returns Success.
            if (value is IEnumerable && !(value is string))
                return ValidateListOfEnum(propertyInfo, (IEnumerable)value);

            var type = value.GetType();

            if (!type.IsEnum)
                return new ValidationPropertyInfo(validatePropertyName, ValidationResults.Success, null);

            // Looks up the enum member by its text. An undefined value such as 42 gives "42", and
            // a flags combination gives "A, B"; neither names a member, so the result is
            // InternalError.
            var member = type.GetMember(value.ToString());

            if (member.Count() < 1)
                return new ValidationPropertyInfo(validatePropertyName, ValidationResults.InternalError, Resources.Validation_WrongValue);

            // Only the first matching attribute on the member is used, and inherited attributes
            // are not searched.
            var attribute = member[0].GetCustomAttributes(typeof(AllowInSwiftEventCollectionAttribute), false).FirstOrDefault() as AllowInSwiftEventCollectionAttribute;

            if (attribute != null)
            {
                var parentCollection = this.GetFirst(typeof(ISwiftElObservableCollection<SwiftElContainer>));

                if (parentCollection == null)
                    return new ValidationPropertyInfo(validatePropertyName, ValidationResults.Invalid, Resources.Validation_ParentIsNull);

                // Matching is exact type equality, so a collection of a type derived from a listed
                // type is still rejected.
                if (attribute.AllowEventCollectionTypes.Where(collectionType => parentCollection.GetType() == collectionType).Count() == 0)
                {
                    var message = string.Format(Resources.Validation_NotAllowedEnumValueInSwiftEventCollection, validatePropertyName, value, parentCollection);
                    return new ValidationPropertyInfo(validatePropertyName, ValidationResults.Invalid, message);
                }
            }

            return new ValidationPropertyInfo(validatePropertyName, ValidationResults.Success, null);
        }

        private ValidationPropertyInfo ValidateListOfEnum(ValidationPropertyInfo propertyInfo, IEnumerable value)
        {
            int index = 0;
            foreach (var item in value)
            {
                // Each element gets the same property name and its index. An element that is
                // itself a list recurses again, so nested lists give nested entries.
                propertyInfo.NestedValidation(new ValidationListItemInfo(ValidateEnumPropAttributes(propertyInfo.PropertyName, item), index));
                index++;
            }

            return propertyInfo;
        }

        public ValidationObjectInfo BaseItemValidate()
        {
            // Starts as NotValidated; the per-property results are attached below as nested
            // entries.
            var objInfo = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);

            var properties = GetType().GetProperties();
            foreach (var property in properties)
            {
                var propertyValue = property.GetValue(this, null);

                if (propertyValue == null)
                    continue;

                // Runs for every property, not only enum ones. Non-enum values simply come back as
                // Success.
                objInfo.NestedValidation(ValidateEnumPropAttributes(property.Name, propertyValue));

                var isNotEmpty = propertyValue as ISwiftElValidable;
                
                if (isNotEmpty != null)
                {
                    // The child's full Validate result is wrapped under this property's name, so
                    // validation recurses through nested items.
                    objInfo.NestedValidation(new ValidationPropertyInfo(property.Name, isNotEmpty.Validate()));
                }
            }
            return objInfo;
        }

        public virtual ValidationObjectInfo Validate()
        {
            // Overrides can call this and then add their own checks.
            return BaseItemValidate();
        }

        /// <summary>
        /// The configuration above this item, as ElParentExtentions.TryGetConfiguration gives it.
        /// </summary>
        protected ValidationInfo TryGetConfiguration(out SwiftElConfiguration configuration)
        {
            return ElParentExtentions.TryGetConfiguration(this, out configuration);
        }

        /// <summary>
        /// The configuration above this item; throws when there is none.
        /// </summary>
        protected SwiftElConfiguration GetConfiguration()
        {
            return ElParentExtentions.GetConfiguration(this);
        }

        public override string ToString()
        {
            // Only the runtime type name, with no property values.
            return GetType().Name;
        }
    }
}
