/*
 * Supplies WPF commands in two forms: static routed commands with keyboard gestures, and a generic
 * ICommand that wraps an execute delegate and an optional can-execute predicate. The wrapper
 * forwards its change notification to the command manager, so WPF re-evaluates CanExecute on its
 * own requery triggers.
 */
using System;
using System.Windows.Input;

namespace TestRegion
{
    public static class CanvasAddCommands
    {
        /// <summary>
        /// Ctrl+D invokes AddClub and Enter invokes CloseWindow; CancelLastAction has no gesture
        /// and is reached only through bindings or code.
        /// </summary>
        public static readonly RoutedCommand _AddClub = new RoutedCommand("AddClub", typeof(CanvasAddCommands),
            new InputGestureCollection() { new KeyGesture(Key.D, ModifierKeys.Control) });

        public static readonly RoutedCommand _Close = new RoutedCommand("CloseWindow", typeof(CanvasAddCommands),
            new InputGestureCollection() { new KeyGesture(Key.Enter) });

        public static readonly RoutedCommand _CancelLastAction = new RoutedCommand("CancelLastAction", typeof(CanvasAddCommands));

        public static RoutedCommand AddClub { get { return _AddClub; } }
        public static RoutedCommand CloseWindow { get { return _Close; } }
        public static RoutedCommand CancelLastAction { get { return _CancelLastAction; } }
    }

    public class MyCommand<T1, T2> : ICommand
    {
        private Action<T1> _Function;
        private Func<T2, bool> _Predicate;

        public MyCommand(Action<T1> function)
        {
            _Function = function;
        }

        public MyCommand(Action<T1> function, Func<T2, bool> predicate)
        {
            _Function = function;
            _Predicate = predicate;
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled. Otherwise the parameter is cast to
            // T2, so a parameter of another type throws instead of returning false.
            return _Predicate == null || _Predicate.Invoke((T2)parameter);
        }

        public void Execute(object parameter)
        {
            if (_Function != null)
            {
                _Function.Invoke((T1)parameter);
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

    }
}
