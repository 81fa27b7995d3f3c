using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.NumericControl;

namespace GALVETIX.Swift.WpfControls.Rule
{
    /// <summary>
    /// Rows of label and field for the plain settings of an EL object: flags, whole numbers,
    /// texts, enum choices and sets of enum values that its type adds below <c>stopType</c>
    /// (settings the EL marks XmlIgnore are views of others and left out). The editors of the
    /// events, functions and conditions that have no form of their own are built from it. A text
    /// setting with a list of choices (the region names) gets an editable combo box.
    /// </summary>
    public class ElPropertiesPanel : Grid
    {
        private readonly List<KeyValuePair<PropertyInfo, FrameworkElement>> m_fields =
            new List<KeyValuePair<PropertyInfo, FrameworkElement>>();

        public ElPropertiesPanel(object target, Type stopType, IDictionary<string, IEnumerable<string>> choices)
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 150 });
            foreach (PropertyInfo prop in GetSettings(target.GetType(), stopType))
            {
                IEnumerable<string> list = null;
                choices?.TryGetValue(prop.Name, out list);
                FrameworkElement field = createField(prop.PropertyType, prop.GetValue(target), list);
                field.Margin = new Thickness(0, 3, 0, 3);
                var label = new TextBlock
                {
                    Text = GetLabel(prop),
                    Margin = new Thickness(0, 3, 10, 3),
                    VerticalAlignment = VerticalAlignment.Center
                };
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                SetRow(label, RowDefinitions.Count - 1);
                SetRow(field, RowDefinitions.Count - 1);
                SetColumn(field, 1);
                Children.Add(label);
                Children.Add(field);
                m_fields.Add(new KeyValuePair<PropertyInfo, FrameworkElement>(prop, field));
            }
        }

        /// <summary>
        /// The settings shown for a type, in declaration order.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetSettings(Type type, Type stopType)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0
                            && !p.GetGetMethod().GetBaseDefinition().DeclaringType.IsAssignableFrom(stopType)
                            && !p.IsDefined(typeof(XmlIgnoreAttribute), true)
                            && (isPlain(p.PropertyType) ? p.GetSetMethod() != null : enumOfSet(p.PropertyType) != null))
                .OrderBy(p => p.MetadataToken);
        }

        /// <summary>
        /// Pairs of label (false) and value (true) for the description lines.
        /// </summary>
        public static List<KeyValuePair<bool, string>> Describe(object target, Type stopType)
        {
            var text = new List<KeyValuePair<bool, string>>();
            foreach (PropertyInfo prop in GetSettings(target.GetType(), stopType))
            {
                text.Add(new KeyValuePair<bool, string>(false, GetLabel(prop) + ":"));
                text.Add(new KeyValuePair<bool, string>(true, describeValue(prop.GetValue(target))));
            }
            return text;
        }

        /// <summary>
        /// The names of the configuration's polygonal and radial regions, for a Region setting.
        /// </summary>
        public static IDictionary<string, IEnumerable<string>> RegionChoices(SwiftElConfiguration elConfig)
        {
            var choices = new Dictionary<string, IEnumerable<string>>();
            if (elConfig != null)
            {
                choices["Region"] = elConfig.PolygonalRegions.Select(r => r.Name)
                    .Concat(elConfig.RadialRegions.Select(r => r.Name)).ToList();
            }
            return choices;
        }

        /// <summary>
        /// The label of a setting: its name in words, "GuardInterval" as "Guard Interval".
        /// </summary>
        public static string GetLabel(PropertyInfo prop)
        {
            return Regex.Replace(prop.Name, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }

        /// <summary>
        /// The value the field of a setting holds now.
        /// </summary>
        public object GetFieldValue(string name)
        {
            foreach (var field in m_fields)
            {
                if (field.Key.Name == name)
                {
                    return readField(field.Key.PropertyType, field.Value);
                }
            }
            return null;
        }

        /// <summary>
        /// Writes the fields back; an enum field with no choice keeps the value it had.
        /// </summary>
        public void Save(object target)
        {
            foreach (var field in m_fields)
            {
                Type type = field.Key.PropertyType;
                object value = readField(type, field.Value);
                if (enumOfSet(type) != null && !isPlain(type))
                {
                    var set = (IList)field.Key.GetValue(target);
                    set.Clear();
                    foreach (object item in (IEnumerable)value)
                    {
                        set.Add(item);
                    }
                }
                else if (value != null)
                {
                    field.Key.SetValue(target, value);
                }
            }
        }

        /// <summary>
        /// OK and Cancel under the content; OK runs <paramref name="onOk"/>. Both close the
        /// dialog window that hosts <paramref name="owner"/>.
        /// </summary>
        public static FrameworkElement WithButtons(ContentControl owner, UIElement content, Action onOk)
        {
            var ok = new Button { Content = "OK", MinWidth = 75, Margin = new Thickness(0, 0, 5, 0), IsDefault = true };
            var cancel = new Button { Content = "Cancel", MinWidth = 75, IsCancel = true };
            ok.Click += (s, e) => { onOk(); owner.CloseWindow(); };
            cancel.Click += (s, e) => owner.CloseWindow();
            var buttons = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                Margin = new Thickness(0, 10, 0, 0)
            };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(content);
            panel.Children.Add(buttons);
            return panel;
        }

        private static bool isPlain(Type type)
        {
            return type == typeof(bool) || type == typeof(string) || type.IsEnum || isWhole(type);
        }

        private static bool isWhole(Type type)
        {
            return type == typeof(byte) || type == typeof(sbyte) || type == typeof(short) || type == typeof(ushort)
                   || type == typeof(int) || type == typeof(uint) || type == typeof(long);
        }

        /// <summary>
        /// The enum of a list of enum values (such as the input pins of a condition), else null.
        /// </summary>
        private static Type enumOfSet(Type type)
        {
            if (!typeof(IList).IsAssignableFrom(type) || !type.IsGenericType)
            {
                return null;
            }
            Type item = type.GetGenericArguments()[0];
            return item.IsEnum ? item : null;
        }

        private static string describeValue(object value)
        {
            if (value is bool)
            {
                return ((bool)value ? EnumYesNo.Yes : EnumYesNo.No).Localize();
            }
            if (value is Enum)
            {
                return ((Enum)value).Localize();
            }
            if (value is IEnumerable && !(value is string))
            {
                return string.Join(", ", ((IEnumerable)value).Cast<object>().Select(describeValue));
            }
            return Convert.ToString(value);
        }

        private static FrameworkElement createField(Type type, object value, IEnumerable<string> choices)
        {
            if (type == typeof(bool))
            {
                return new CheckBox { IsChecked = (bool)value, VerticalAlignment = VerticalAlignment.Center };
            }
            if (type.IsEnum)
            {
                return new ComboBox
                {
                    ItemsSource = Enum.GetValues(type).Cast<Enum>()
                        .Select(v => new KeyValuePair<Enum, string>(v, v.Localize())).ToList(),
                    DisplayMemberPath = "Value",
                    SelectedValuePath = "Key",
                    SelectedValue = value
                };
            }
            if (isWhole(type))
            {
                return new NumericIntControl
                {
                    MinValue = Convert.ToInt64(type.GetField("MinValue").GetValue(null)),
                    MaxValue = Convert.ToInt64(type.GetField("MaxValue").GetValue(null)),
                    ValueInt = Convert.ToInt64(value)
                };
            }
            if (type == typeof(string))
            {
                if (choices != null)
                {
                    return new ComboBox { IsEditable = true, ItemsSource = choices, Text = (string)value };
                }
                return new TextBox { Text = (string)value };
            }
            // A list of enum values: one check box a value.
            var set = (IList)value;
            var panel = new WrapPanel();
            foreach (Enum item in Enum.GetValues(enumOfSet(type)))
            {
                panel.Children.Add(new CheckBox
                {
                    Content = item.Localize(),
                    Tag = item,
                    IsChecked = set.Contains(item),
                    Margin = new Thickness(0, 0, 10, 0)
                });
            }
            return panel;
        }

        private static object readField(Type type, FrameworkElement field)
        {
            if (type == typeof(bool))
            {
                return ((CheckBox)field).IsChecked == true;
            }
            if (type.IsEnum)
            {
                return ((ComboBox)field).SelectedValue;
            }
            if (isWhole(type))
            {
                return Convert.ChangeType(((NumericIntControl)field).ValueInt, type);
            }
            if (type == typeof(string))
            {
                return field is ComboBox ? ((ComboBox)field).Text : ((TextBox)field).Text;
            }
            return ((WrapPanel)field).Children.OfType<CheckBox>()
                .Where(c => c.IsChecked == true).Select(c => c.Tag).ToList();
        }
    }
}
