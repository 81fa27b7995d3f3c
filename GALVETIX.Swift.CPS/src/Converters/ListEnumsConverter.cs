/*
 * Builds display strings for a sequence of enum values: each value's StringValueAttribute names a
 * resource binding class, an instance of that class is bound to one label property, and the
 * label's current text is collected. One label model is reused for every element, so each binding
 * replaces the one before it.
 */
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.CPS;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.CPS.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Converters
{
    public class ListEnumsConverter : IValueConverter
    {
        #region Fields

        private EnumConverterModel labels = new EnumConverterModel();

        #endregion Fields

        #region Methods

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                List<string> ls = null;
                // A null value, or a non-null value that is not enumerable, returns null.
                if (typeof(IEnumerable).IsAssignableFrom(value.GetType()))
                {
                    ls = new List<string>();

                    IEnumerable enumerable = (IEnumerable)value;
                    foreach (var e in enumerable)
                    {
                        // The member is found by the value's text, so a value whose ToString is
                        // not a single member name, such as a combined flags value, is skipped.
                        MemberInfo[] memInfo = e.GetType().GetMember(e.ToString());
                        if (memInfo.Length > 0)
                        {
                            object[] attrs = memInfo[0].GetCustomAttributes(typeof(StringValueAttribute), false);
                            if (attrs.Length > 0)
                            {
                                string disType = ((StringValueAttribute)attrs[0]).Value;
                                if (!string.IsNullOrEmpty(disType))
                                {
                                    // The attribute text is joined to the Properties.Bindings
                                    // namespace; Type.GetType without an assembly name searches
                                    // only the calling assembly and the core library, and an
                                    // unknown name skips the element.
                                    Type resourceClass = Type.GetType("GALVETIX.Swift.CPS.Properties.Bindings." + disType);
                                    if (resourceClass != null)
                                    {
                                        if (Activator.CreateInstance(resourceClass) is ResourcesBindingExtension obj)
                                        {
                                            obj.SetBinding(this.labels, EnumConverterModel.FirstEnumItemProperty);
                                        }
                                        ls.Add(this.labels.FirstEnumItem);
                                    }
                                }
                            }
                        }
                    }
                }

                return ls;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion Methods
    }
}
