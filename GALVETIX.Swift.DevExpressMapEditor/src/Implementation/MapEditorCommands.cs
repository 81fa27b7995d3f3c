/*
 * Shared RoutedCommand instances for the map editor, exposed through read-only static properties
 * so XAML and code-behind refer to the same objects. The commands hold no logic; whatever executes
 * them must come from command bindings on elements along the routing path. Some are created with a
 * name and owner type, others with neither.
 */
using System.Windows.Input;

namespace GALVETIX.Swift.DevExpressMapEditor.Implementation
{
    public static class MapEditorCommands
    {
        public static System.Windows.Input.RoutedCommand CancelLastAction
        {
            get
            {
                return _CancelLastAction;
            }
        }
        public static System.Windows.Input.RoutedCommand ShowOrHideRegionCommand
        {
            get
            {
                return _showOrHideRegionCommand;
            }
        }
        public static System.Windows.Input.RoutedCommand DeleteRegionCommand
        {
            get
            {
                return _deleteRegionCommand;
            }
        }
        public static System.Windows.Input.RoutedCommand FocusOnRegionCommand
        {
            get
            {
                return _focusOnRegionCommand;
            }
        }

        /// <summary>
        /// The property name ends without a final "d" and must be referenced exactly as spelled; it
        /// returns _CachMapCommand.
        /// </summary>
        public static System.Windows.Input.RoutedCommand CachMapComman
        {
            get
            {
                return _CachMapCommand;
            }
        }
        public static System.Windows.Input.RoutedCommand CloneCommand
        {
            get { return _CloneCommand; }
        }
        public static System.Windows.Input.RoutedCommand OpenKLMCommand
        {
            get
            {
                return _OpenKLMCommand;
            }
        }
  
        /// <summary>
        /// Public readonly field, so this same instance is reachable both directly and through
        /// CancelLastAction.
        /// </summary>
        public static readonly RoutedCommand _CancelLastAction = new RoutedCommand("CancelLastAction", typeof(MapEditorCommands));

        /// <summary>
        /// The show or hide region command
        /// </summary>
        private static RoutedCommand _showOrHideRegionCommand = new RoutedCommand();
        /// <summary>
        /// These commands are created without a name or owner type.
        /// </summary>
        private static RoutedCommand _deleteRegionCommand = new RoutedCommand();
        private static RoutedCommand _focusOnRegionCommand = new RoutedCommand();
        private static RoutedCommand _CachMapCommand = new RoutedCommand();
        private static RoutedCommand _CloneCommand = new RoutedCommand("CloneCommand", typeof(MapEditorCommands));
        private static RoutedCommand _OpenKLMCommand = new RoutedCommand("OpenKLMCommand", typeof(MapEditorCommands));
    }
}
