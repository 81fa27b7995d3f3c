/*
 * A ToggleButton tagged with a MapEditorMode. MapEditorToolbar checks it when its mode equals
 * SelectedMode, and sets SelectedMode to it when checked.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    public class MapEditorToggleButton : ToggleButton
    {
        public MapEditorMode BindedMode
        {
            get { return (MapEditorMode)GetValue(BindedModeProperty); }
            set { SetValue(BindedModeProperty, value); }
        }

        /// <summary>
        /// Defaults to View, matching the toolbar's default SelectedMode.
        /// </summary>
        public static readonly DependencyProperty BindedModeProperty =
            DependencyProperty.Register("BindedMode", typeof(MapEditorMode), typeof(MapEditorToggleButton), new PropertyMetadata(MapEditorMode.View));
    }
}
