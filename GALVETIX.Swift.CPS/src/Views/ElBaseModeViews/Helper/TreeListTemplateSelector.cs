/*
 * Chooses templates for a tree. CanLogModel items get the resource keyed Level1, and while Mode is
 * false, DataCity items get Level2; each is looked up in the main window before the active
 * windows. Create separately builds a HierarchicalDataTemplate from XAML text: either a fixed
 * CanLogModel template whose children come from Cites, or, when Mode is false, one whose
 * ItemsSource is bound to the given type's collection property. Both methods read Mode at call
 * time, so changing it alters later results.
 */
using GALVETIX.Swift.CPS.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews.Helper
{
    /// <summary>
    /// Chooses tree templates for CanLogModel and DataCity items.
    /// </summary>
    public class TreeListTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Backing field for Mode. It is false by default, which enables the reflected template in
        /// Create and the DataCity branch in SelectTemplate.
        /// </summary>
        private bool mode;
        public DataTemplate Create(Type type)
        {

            // Fixed top-level template whose children come from the Cites property.
            string Level1 = "<HierarchicalDataTemplate ItemsSource=\"{Binding Path=Cites}\"   DataType=\"{x:Type nsscpsm:CanLogModel}\" xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" xmlns:nsscpsm=\"clr-namespace:GALVETIX.Swift.CPS.Models;assembly=Swift CPS\">" +

               "" +
               "<StackPanel Orientation=\"Horizontal\"><TextBlock Text=\"\" FontSize=\"13\" Width=\"Auto\" Height=\"24\" Margin=\"15,2,2,2\" VerticalAlignment=\"Center\" /></StackPanel>" +
               "</HierarchicalDataTemplate>";
            // The reader wraps Level1, which is returned when Mode is set; otherwise the
            // StartTemplate built for the given type is loaded.
            System.IO.StringReader stringReader = new System.IO.StringReader(Level1);
            // Left open so that ItemsSource, DataType and the namespaces can be appended. Only
            // NamespaceCurrentType closes the tag with ">", so a type with no ICollection property
            // leaves the tag unclosed and XamlReader.Load throws.
            string StartTemplate = "<HierarchicalDataTemplate";
            string Namespaces = " xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"";
            string NamespaceCurrentType = " xmlns:nsscpsm=\"clr-namespace:" + type.Namespace + ";assembly="+type.Assembly.GetName().ToString().Split(',')[0]+"\">";
             
            if (!Mode)
            {
                // GetProperties() with no flags returns public instance and public static
                // properties.
                foreach (var propertyInfo in type.GetProperties())
                {
                    Type PropertyType = propertyInfo.PropertyType;
                    // Uses the non-generic ICollection, which arrays, List<T> and
                    // ObservableCollection<T> implement. A property typed only as IEnumerable<T>
                    // is not matched.
                    if ((typeof(System.Collections.ICollection).IsAssignableFrom(propertyInfo.PropertyType)))

                    {
                        // Appended for every collection property, so a type with two collections
                        // would produce duplicate attributes.
                        StartTemplate += " ItemsSource=\"{Binding Path=" + propertyInfo.Name + "}\" DataType=\"{x:Type nsscpsm:" + type.Name + "}\"" + Namespaces + NamespaceCurrentType;
                    }



                }
                StartTemplate += "<StackPanel Orientation=\"Horizontal\"><TextBlock Text=\"\" FontSize=\"13\" Width=\"Auto\" Height=\"24\" Margin=\"15,2,2,2\" VerticalAlignment=\"Center\" /></StackPanel>" +
               "</HierarchicalDataTemplate>";
            }

            // When Mode is true, the type argument is ignored and the fixed Level1 text is parsed.
            // The as cast succeeds because HierarchicalDataTemplate derives from DataTemplate.
            return XamlReader.Load(XmlReader.Create(Mode ? stringReader : new System.IO.StringReader(StartTemplate))) as DataTemplate;
            
        }


        /// <summary>
        /// Static, so it is shared by every instance; it is never assigned here.
        /// </summary>
        private static HierarchicalDataTemplate SimpleTemplate { get; set; }
        public HierarchicalDataTemplate ComplexTemplate { get; set; }

        /// <summary>
        /// A plain CLR property with no change notification, so assigning it does not refresh
        /// templates already chosen.
        /// </summary>
        public bool Mode
        {
            get { return mode; }

            set
            {
                if (mode != value)
                {

                    mode = value;
                }
            }
        }

        public string TypeSecondLevel { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (container is FrameworkElement && item != null)
            {
                var containerMethod = container.GetType().GetMethod("FindResource");

                if (item is CanLogModel)
                {

                    // The main window is searched first, then each active window; with several
                    // matches the last active one wins.
                    var hData = Application.Current.MainWindow.TryFindResource("Level1") as HierarchicalDataTemplate;
                    if (hData == null)
                        foreach (var window in Application.Current.Windows)
                        {
                            if ((window as System.Windows.Window).IsActive)
                                hData = (window as System.Windows.Window).TryFindResource("Level1") as HierarchicalDataTemplate;
                        }
                    return hData;

                }
                else if (!Mode && item is DataCity)
                {
                    // Returns the main window's Level2 if present. Otherwise the first active
                    // window's lookup result is returned as is, possibly null.
                    var dData = Application.Current.MainWindow.TryFindResource("Level2") as DataTemplate;
                    if (dData != null)
                        return dData;
                    foreach (var window in Application.Current.Windows)
                    {
                        if ((window as System.Windows.Window).IsActive)
                            return (window as System.Windows.Window).TryFindResource("Level2") as DataTemplate;
                    }
                }
            }
            // Reached for a null item, a container that is not a FrameworkElement, a DataCity
            // while Mode is true, any other item type, or when no window is active.
            return null;
        }
    }
}
