/*
 * Picks item templates for a WPF list. For a CanLogModelResult whose Model is a SpeedCanLogValue,
 * it writes a XAML DataTemplate string by reflecting over the model's public instance properties
 * and parses it with XamlReader. Flag and general items get a keyed template from the active
 * window's resources. CreateTemplate uses the same reflect-and-concatenate approach for any type,
 * wrapping the rows in an Expander whose header shows the type name and a button. Both builders
 * add one labelled row per enum or primitive property, and every case not handled returns null.
 */
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.EL.Objects.Modules.CanLogModule.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews.Helper
{
    /// <summary>
    /// Chooses item templates for CAN log speed values, flags and general data.
    /// </summary>
    public class ListBoxSelector : DataTemplateSelector
    {
        public ListBoxSelector()
        {
            // Maps property types to control names; this map is not read inside this class.
            WPFElemntByTypeProperty = new Dictionary<Type, string>
            {
                {typeof(string), "TextBox"},
                {typeof(byte), "TextBox"},
                { typeof(ValueType), "ComboBox"}
            };
        }
        private Dictionary<Type, string> WPFElemntByTypeProperty;

        /// <summary>
        /// Builds the whole template as one string in three layers: an outer DataTemplate for the
        /// type holding an Expander, the Expander's header template, and an inner content
        /// DataTemplate holding a Border and a StackPanel of property rows. It returns the parsed
        /// template, or null when XamlReader rejects the string.
        /// </summary>
        private DataTemplate CreateTemplate(Type type, object ob)
        {


            System.Windows.Media.Brush Backeg = new System.Windows.Media.LinearGradientBrush(System.Windows.Media.Colors.WhiteSmoke, System.Windows.Media.Color.FromArgb(80, 255, 150, 150), new System.Windows.Point(0.5, 0), new System.Windows.Point(0.5, 1));
            // The opening tag is left without its closing angle bracket so that DataType and the
            // namespace declarations can be appended as attributes. NamespaceCurrentType ends with
            // ">", so it has to come last.
            string StartTemplate = "<DataTemplate";
            // Declares the default WPF presentation namespace and the x namespace. The same string
            // is appended again to the inner DataTemplate opened at the end of the Expander
            // markup.
            string Namespaces = " xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"";
            // The assembly name is the first comma-separated part of the full name, for example
            // "Swift.EL, Version=..." gives "Swift.EL".
            string NamespaceCurrentType = " xmlns:nsscpsm=\"clr-namespace:" + type.Namespace + ";assembly=" + type.Assembly.GetName().ToString().Split(',')[0] + "\">";
            // For a type named SpeedCanLogValue in namespace A.B of assembly A, this yields
            // DataType="{x:Type nsscpsm:SpeedCanLogValue}" followed by
            // xmlns:nsscpsm="clr-namespace:A.B;assembly=A">, so the nsscpsm prefix used in x:Type
            // resolves to the reflected type.
            StartTemplate = StartTemplate + " DataType=\"{x:Type nsscpsm:" + type.Name + "}\"" + Namespaces + NamespaceCurrentType;

            // The Expander is named after the type so the header button can bind to the Expander's
            // DataContext by ElementName.
            StartTemplate += "<Expander x:Name=\"" + type.Name + "\" Margin=\"0,4,2,4\"  BorderBrush=\"White\" BorderThickness=\"1\" IsExpanded=\"true\"><Expander.OpacityMask><LinearGradientBrush  StartPoint=\"0,0\" EndPoint=\"1,0\"><GradientStop  Offset=\"0\" Color=\"Transparent\"></GradientStop><GradientStop Offset=\"0\" Color=\"Black\"></GradientStop></LinearGradientBrush></Expander.OpacityMask><Expander.Background><LinearGradientBrush StartPoint=\"0.5,0\" EndPoint=\"0.5,1\"><LinearGradientBrush.GradientStops><GradientStopCollection><GradientStop Color=\"WhiteSmoke\" Offset=\"0\"/><GradientStop Color=\"#FF8FF59D\" Offset=\"0.3\"/><GradientStop Color=\"#FF8EC723\" Offset=\"1\"/></GradientStopCollection></LinearGradientBrush.GradientStops></LinearGradientBrush></Expander.Background><Expander.HeaderTemplate><DataTemplate><Grid><Grid.ColumnDefinitions><ColumnDefinition Width=\"300\"/><ColumnDefinition Width=\"*\"/></Grid.ColumnDefinitions><Label Grid.Column=\"0\" Width=\"Auto\"  HorizontalContentAlignment=\"Left\"   VerticalAlignment=\"Center\"  FontSize=\"13\" HorizontalAlignment=\"Left\"  Margin=\"4,2,2,2\" Content=\" " + type.Name + " \" /><Button DataContext=\"{Binding ElementName=" + type.Name + ", Path=DataContext}\"  Template=\"{DynamicResource vgg1}\" Grid.Column=\"1\"  Margin=\"0,1,5,1\" Width=\"20\" Height=\"20\" HorizontalAlignment=\"Right\"  ><Image   Width=\"16\" Margin=\"1,0,0,0\"  Height=\"15\" Stretch=\"Uniform\" HorizontalAlignment=\"Center\" VerticalAlignment=\"Center\" Source=\"../../Images/action_Delete_16x16.png\" /></Button></Grid></DataTemplate></Expander.HeaderTemplate><Expander.ContentTemplate><DataTemplate DataType=\"{x:Type nsscpsm:" + type.Name + "}\"" + Namespaces + NamespaceCurrentType;
            // Opens the Border and the vertical StackPanel inside the inner DataTemplate. The
            // property rows are appended into this StackPanel, and the closing string after the
            // loop ends them.
            StartTemplate = StartTemplate + "<Border><Border.Background><LinearGradientBrush StartPoint=\"0.5,0\" EndPoint=\"0.5,1\"><LinearGradientBrush.GradientStops><GradientStop Color=\"#FFADD8E6\" Offset=\"0\" /><GradientStop Color=\"#FFF5F5F5\" Offset=\"1\" /></LinearGradientBrush.GradientStops></LinearGradientBrush></Border.Background><StackPanel Orientation=\"Vertical\"> ";
            var typeProperties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            // Enum properties without UsedInUIAttribute get an unbound ComboBox; primitive ones
            // get a TextBox bound through Model; all other properties are skipped.
            foreach (var propertyInfo in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type PropertyType = propertyInfo.PropertyType;
                // The UsedInUIAttribute check reads attributes declared on the enum type itself,
                // not on the property, so every property of a given enum type is handled the same
                // way.
                if (PropertyType.IsEnum && !PropertyType.GetCustomAttributes(false).Any(x => x is UsedInUIAttribute))
                {
                    StartTemplate += $@"<Grid><Grid.ColumnDefinitions><ColumnDefinition Width=""*""/><ColumnDefinition Width=""130""/></Grid.ColumnDefinitions> <Label Content=""{propertyInfo.Name}: "" Grid.Column=""0"" /><ComboBox Width=""110"" Grid.Column=""1""  VerticalAlignment=""Center""  HorizontalAlignment=""Left"" FontSize=""12"" Margin=""4,4,2,4""/></Grid>";
                    continue;
                }
                // IsPrimitive is true for types such as int, byte, bool and double but false for
                // string, decimal and DateTime, so properties of those types get no row.
                if (PropertyType.IsPrimitive)

                {
                    // The binding path starts with Model, so it resolves against the Model
                    // property of the data context rather than a property of the context itself.
                    // TextBox.Text binds two way by default and writes back when the box loses
                    // focus.
                    StartTemplate += $@"<Grid><Grid.ColumnDefinitions><ColumnDefinition Width=""*""/><ColumnDefinition Width=""130""/></Grid.ColumnDefinitions> <Label Content=""{propertyInfo.Name}: "" Grid.Column=""0"" /><TextBox Width=""110"" Text=""{{Binding Model.{propertyInfo.Name}}}""  VerticalAlignment=""Center""  HorizontalAlignment=""Left"" FontSize=""12"" Margin=""4,4,2,4"" Grid.Column=""1""/></Grid>";
                }

            }
            // Closes, in reverse order, the StackPanel, Border, inner DataTemplate,
            // ContentTemplate, Expander and outer DataTemplate opened above. Any change to the
            // opening markup has to keep this sequence matching, or the XML will not parse.
            StartTemplate += "</StackPanel></Border></DataTemplate></Expander.ContentTemplate></Expander></DataTemplate>";
            
            
            DataTemplate dataTemplate = null;
            try
            {
                // Any parse failure is swallowed and the method returns null, so a bad template
                // shows no content rather than throwing.
                dataTemplate = XamlReader.Load(XmlReader.Create(new System.IO.StringReader(StartTemplate))) as DataTemplate;
            }
            catch (Exception)
            {

            }
            return dataTemplate;
        }

        /// <summary>
        /// WPF calls this for each item to get its template, and dispatch is by the item's runtime
        /// type. Speed values get a freshly built template on every call, flag and general items
        /// get a keyed resource, and anything else returns null so the control falls back to its
        /// default presentation.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The container is only type-checked here. Resources are looked up in the
            // application's windows, not through the container.
            if (container is FrameworkElement && item != null)
            {
                if (item is CanLogModelResult)
                {
                    var model = (item as CanLogModelResult);
                    // Only SpeedCanLogValue models are handled; other CanLogModelResult items fall
                    // through to null.
                    if (model.Model is GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues.SpeedCanLogValue)
                    {
                        // The converter assembly is named "Swift CPS", with a space, and must
                        // match the built assembly name or loading throws.
                        string StartTemplate = @"<DataTemplate DataType=""{x:Type nsselomclmclv:SpeedCanLogValue}"" xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" xmlns:s=""clr-namespace:System;assembly=mscorlib"" xmlns:nsselomclmclv=""clr-namespace:GALVETIX.Swift.EL.Objects.Modules.CanLogModule.CanLogValues;assembly=GALVETIX.Swift.EL""><StackPanel Orientation=""Vertical"" xmlns:nsscpsc=""clr-namespace:GALVETIX.Swift.CPS.Converters;assembly=Swift CPS""><StackPanel.Resources><nsscpsc:CanLogThresholdConditionConverter x:Key =""CanLogThresholdConditionConverter""/></StackPanel.Resources>";

                        // Reflects over the runtime type of model.Model, while the generated
                        // bindings start at Model. With the CanLogModelResult as data context,
                        // each path such as Model.X therefore reaches the same property X that was
                        // reflected.
                        foreach (var propertyInfo in model.Model.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                        {
                            Type PropertyType = propertyInfo.PropertyType;
                            // Enums whose type carries UsedInUIAttribute skip this branch, and
                            // because enum types are not primitive they also skip the TextBox
                            // branch, so they get no row.
                            if (PropertyType.IsEnum && !PropertyType.GetCustomAttributes(false).Any(x => x is UsedInUIAttribute))
                            {
                                // The ComboBox binds Text one way and SelectedItem two way through
                                // the same converter, and the TextBlock added below is drawn over
                                // it in the same column to show the converted value.
                                StartTemplate += $@"<Grid><Grid.ColumnDefinitions><ColumnDefinition Width=""200""/><ColumnDefinition Width=""*""/></Grid.ColumnDefinitions> <Label Content=""{propertyInfo.Name}: "" Grid.Column=""0"" /><ComboBox Text=""{{Binding Model.{propertyInfo.Name}, Converter={{StaticResource CanLogThresholdConditionConverter}}, UpdateSourceTrigger=PropertyChanged,  Mode=OneWay }}"" Width=""110"" Grid.Column=""1""  VerticalAlignment=""Center""  HorizontalAlignment=""Left"" FontSize=""12"" Margin=""4,4,2,4""  SelectedItem=""{{Binding Model.{propertyInfo.Name}, Converter={{StaticResource CanLogThresholdConditionConverter}}, UpdateSourceTrigger=PropertyChanged,  Mode=TwoWay }}"">";

                                
                                // One item per enum value, with the value's name as its content.
                                foreach (var item_ in Enum.GetValues(PropertyType))
                                {
                                    // Only the values returned by Enum.GetValues are listed, so a
                                    // combined flag value or an undefined number has no matching
                                    // item.
                                    StartTemplate += $@"<ComboBoxItem Content=""{item_}""/>";



                                }

                                StartTemplate += $@"</ComboBox><TextBlock Width=""96"" Background=""White"" Foreground=""Black"" IsHitTestVisible=""False""  Text=""{{Binding Model.{propertyInfo.Name}, Converter={{StaticResource CanLogThresholdConditionConverter}}, UpdateSourceTrigger=PropertyChanged,  Mode=OneWay }}""  VerticalAlignment=""Center""  HorizontalAlignment=""Left"" FontSize=""12"" Margin=""6,5,4,5"" Grid.Column=""1""/></Grid>";
                                continue;
                            }
                            if (PropertyType.IsPrimitive)
                            {
                                // Primitive properties get a plain TextBox. Without a converter,
                                // WPF's default conversion turns the text into the property type,
                                // and text it cannot convert is not written back.
                                StartTemplate += $@"<Grid><Grid.ColumnDefinitions><ColumnDefinition Width=""200""/><ColumnDefinition Width=""*""/></Grid.ColumnDefinitions> <Label Content=""{propertyInfo.Name}: "" Grid.Column=""0"" /><TextBox Width=""110"" Text=""{{Binding Model.{propertyInfo.Name}}}""  VerticalAlignment=""Center""  HorizontalAlignment=""Left"" FontSize=""12"" Margin=""4,4,2,4"" Grid.Column=""1""/></Grid>";
                            }

                        }
                        // This parse, unlike the one in CreateTemplate, is not wrapped in a
                        // try/catch, so malformed XAML or a converter assembly that cannot be
                        // resolved throws out of SelectTemplate.
                        StartTemplate += "</StackPanel></DataTemplate>";
                        // The loaded template is returned for this item.
                        return XamlReader.Load(XmlReader.Create(new System.IO.StringReader(StartTemplate))) as DataTemplate;
                    }
                }
                else if (item is CanLogFlagsResult)
                {
                    // Looks the template up in the active window only; if no window is active the
                    // method returns null. The cast assumes every entry is a Window.
                    foreach (var window in Application.Current.Windows)
                    {
                        // Windows are scanned in collection order, and the first active one
                        // decides. Its TryFindResource result is returned even when null, and
                        // later windows are not consulted.
                        if ((window as System.Windows.Window).IsActive)
                            return (window as System.Windows.Window).TryFindResource("FlagTemplate") as DataTemplate;
                    }
                }
                else if (item is CanLogGeneralModel)
                {
                    foreach (var window in Application.Current.Windows)
                    {
                        // Follows the same first-active-window rule as the flag branch, using the
                        // key GeneralTemplate.
                        if ((window as System.Windows.Window).IsActive)
                            return (window as System.Windows.Window).TryFindResource("GeneralTemplate") as DataTemplate;
                    }
                }
            }

            // Reached for a null item, a container that is not a FrameworkElement, a
            // CanLogModelResult whose Model is not a SpeedCanLogValue, any other item type, or
            // when no window is active.
            return null;
        }
    }
}
