/*
 * Copies state between objects by reflection in two ways. ShallowCopy writes the values of fields
 * from one object into the fields of another object, which may be of a different type. ConvertTo
 * creates a new instance of a target type and fills its properties from the source's properties.
 * Both match members by exact name only. Members with no counterpart on the other side are left
 * untouched.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace GALVETIX.Swift.CPS.Rules.Helper
{
    /// <summary>
    /// This class shadow-copy class properties
    /// </summary>
    public static class CloneProperty
    {
        /// <summary>
        /// Shadows the copy.
        /// </summary>
        /// <param name="dest">The dest.</param>
        /// <param name="src">The source.</param>
        public static void ShallowCopy(object dest, object src)
        {
            // Static and non-public fields are included. A static field with a matching name and
            // type is therefore overwritten too, and that change is seen by every instance of the
            // destination type.
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

            //Выбор полей и сохранение в массив
            FieldInfo[] destFields = dest.GetType().GetFields(flags);
            FieldInfo[] srcFields = src.GetType().GetFields(flags);

            //перебор полей-источников с целью нахождения полей назначений для копирования
            for (int i = 0; i < srcFields.Length; i++)
            {
                FieldInfo srcField = srcFields[i];
                // Names are compared case-sensitively, and the first destination field with that
                // name is the one used.
                FieldInfo field = destFields.FirstOrDefault<FieldInfo>(f => f.Name == srcField.Name);
                // Const fields are skipped because they cannot be set. The field types must match
                // exactly, so an int field is never copied into a long field of the same name.
                if (field != null && !field.IsLiteral && srcField.FieldType == field.FieldType)
                {
                    field.SetValue(dest, srcField.GetValue(src));
                }
            }
        }

        /// <summary>
        /// Converts to.
        /// </summary>
        /// <typeparam name="TConvert">The type of the convert.</typeparam>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        public static TConvert ConvertTo<TConvert>(this object entity) where TConvert : new()
        {
            var convertProperties = TypeDescriptor.GetProperties(typeof(TConvert)).Cast<PropertyDescriptor>();
            var entityProperties = TypeDescriptor.GetProperties(entity).Cast<PropertyDescriptor>();
            var convert = new TConvert();

            foreach (PropertyDescriptor entityProperty in entityProperties)
            {
                PropertyDescriptor property = entityProperty;
                var convertProperty = convertProperties.FirstOrDefault(prop => prop.Name == property.Name);
                if (convertProperty != null)
                {
                    var value = entityProperty.GetValue(entity);
                    var nullableType = Nullable.GetUnderlyingType(convertProperty.PropertyType);
                    // For a nullable target such as int?, a null source value stays null, and any
                    // other value is converted to the underlying type. For example, the string "5"
                    // becomes 5 for an int? property. All other cases go to Convert.ChangeType,
                    // which throws when the value cannot be converted.
                    convertProperty.SetValue(convert, value == null && nullableType != null ? null : Convert.ChangeType(value, nullableType ?? convertProperty.PropertyType));
                }
            }

            return convert;
        }
    }
}
