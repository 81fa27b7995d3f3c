using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GALVETIX.Swift.CPS.Properties;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// The plain layout of the configuration pages: one row a field, its caption (a text of the
    /// resources, which follows the language) and an editor bound to the page's data context.
    /// </summary>
    internal static class SettingsPage
    {
        internal static Grid CreateGrid()
        {
            var grid = new Grid { Margin = new Thickness(10) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 200 });
            return grid;
        }

        /// <summary>
        /// Adds a row: the caption of the resource key, then the editor; a null key leaves the
        /// caption empty.
        /// </summary>
        internal static T AddRow<T>(Grid grid, string captionKey, T editor) where T : FrameworkElement
        {
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            if (captionKey != null)
            {
                var caption = new TextBlock { Margin = new Thickness(0, 3, 10, 3), VerticalAlignment = VerticalAlignment.Center };
                new ResourcesBindingExtension { ResourceKey = captionKey }.SetBinding(caption, TextBlock.TextProperty);
                // The caption shows and hides with its editor.
                caption.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(UIElement.Visibility)) { Source = editor });
                Grid.SetRow(caption, row);
                grid.Children.Add(caption);
            }
            editor.Margin = new Thickness(0, 3, 0, 3);
            Grid.SetRow(editor, row);
            Grid.SetColumn(editor, 1);
            grid.Children.Add(editor);
            return editor;
        }

        internal static TextBox Text(string path, bool readOnly = false)
        {
            var box = new TextBox { IsReadOnly = readOnly };
            box.SetBinding(TextBox.TextProperty, new Binding(path)
            {
                Mode = readOnly ? BindingMode.OneWay : BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                ValidatesOnDataErrors = true
            });
            return box;
        }

        internal static ComboBox Choice(string path, Type enumType)
        {
            var box = new ComboBox { ItemsSource = Enum.GetValues(enumType) };
            box.SetBinding(Selector.SelectedItemProperty, new Binding(path) { Mode = BindingMode.TwoWay });
            return box;
        }

        /// <summary>
        /// A choice among the items of the list at itemsPath.
        /// </summary>
        internal static ComboBox Choice(string path, string itemsPath)
        {
            var box = new ComboBox();
            box.SetBinding(ItemsControl.ItemsSourceProperty, itemsPath);
            box.SetBinding(Selector.SelectedItemProperty, new Binding(path) { Mode = BindingMode.TwoWay });
            return box;
        }

        /// <summary>
        /// A button with the text of the resource key that runs the command at the path.
        /// </summary>
        internal static Button Command(string textKey, string commandPath)
        {
            var button = new Button { HorizontalAlignment = HorizontalAlignment.Left, MinWidth = 120, Padding = new Thickness(8, 2, 8, 2) };
            new ResourcesBindingExtension { ResourceKey = textKey }.SetBinding(button, ContentControl.ContentProperty);
            button.SetBinding(ButtonBase.CommandProperty, new Binding(commandPath));
            return button;
        }

        /// <summary>
        /// The tree entry of a page: its name is what ConfigurationTabViewModel opens the page by,
        /// its header the text of the resource key.
        /// </summary>
        internal static TreeViewItem TreeItem(string name, string headerKey)
        {
            var item = new TreeViewItem { Name = name };
            new ResourcesBindingExtension { ResourceKey = headerKey }.SetBinding(item, HeaderedItemsControl.HeaderProperty);
            return item;
        }
    }
}
