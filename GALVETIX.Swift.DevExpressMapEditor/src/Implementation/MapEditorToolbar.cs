/*
 * A toolbar whose MapEditorToggleButton items act as a mode selector. SelectedMode and the
 * buttons' IsChecked are kept in step both ways: a property change rechecks the buttons, and a
 * checked button writes its mode back.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    public class MapEditorToolbar : ToolBar
    {
        public static readonly DependencyProperty SelectedModeProperty =
            DependencyProperty.Register("SelectedMode", typeof(MapEditorMode), typeof(MapEditorToolbar),
                                        new PropertyMetadata(MapEditorMode.View, OnSelectedModePropertyChanged));

        private ToggleButton _overflowButton;

        /// <summary>
        /// Only direct Items that are MapEditorToggleButtons are updated. Every button whose mode
        /// matches is checked, and all others are unchecked.
        /// </summary>
        private static void OnSelectedModePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var toolbar = d as MapEditorToolbar;
            if (toolbar == null) return;
            foreach (var item in toolbar.Items)
            {
                var toggle = item as MapEditorToggleButton;
                if (toggle != null)
                    toggle.IsChecked = toggle.BindedMode == (MapEditorMode)e.NewValue;
            }
        }

        public MapEditorMode SelectedMode
        {
            get { return (MapEditorMode)GetValue(SelectedModeProperty); }
            set { SetValue(SelectedModeProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The overflow button is bound one-way to the toolbar's Background. A template without
            // this part is skipped.
            _overflowButton = Template.FindName("OverflowButton", this) as ToggleButton;
            if (_overflowButton != null)
            {
                var bnd = new Binding(Control.BackgroundProperty.Name) { Source = this, Mode = BindingMode.OneWay };
                BindingOperations.SetBinding(_overflowButton, Control.BackgroundProperty, bnd);
            }
            foreach (var item in Items)
            {
                if (item is MapEditorToggleButton)
                {
                    var toggleButton = item as MapEditorToggleButton;
                    // Only checking writes back; unchecking a button leaves SelectedMode
                    // unchanged.
                    toggleButton.Checked += (sender, args) => this.SelectedMode = toggleButton.BindedMode;
                    // Initial sync is needed because the change callback fires only on later
                    // changes. Checking here raises Checked, which writes the same mode back,
                    // causing no change.
                    toggleButton.IsChecked = toggleButton.BindedMode == this.SelectedMode;
                }
            }
        }
    }
}
