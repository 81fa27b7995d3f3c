/*
 * Defines one routed command, ConnectType, with Ctrl+F1 as its gesture; the property and the
 * public field _AddClub return the same static instance.
 */
namespace GALVETIX.Swift.CPS.Commands
{
    using System.Windows.Input;

    public static class CanvasAddCommands
    {
        public static RoutedCommand ConnectType
        {
            get
            {
                return _AddClub;
            }
        }

        public readonly static RoutedCommand _AddClub = new RoutedCommand("ConnectType", typeof(CanvasAddCommands), 
                                new InputGestureCollection(new []{new KeyGesture(Key.F1, ModifierKeys.Control) } ));
    }
}
