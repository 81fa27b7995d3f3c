using System;
using System.Windows.Input;

namespace LocationManager.Utils
{
    /// <summary>
    /// Command that runs an action with no parameter; the optional predicate gets the command
    /// parameter. CanExecuteChanged follows CommandManager.RequerySuggested.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action execute, Predicate<object> canExecute)
        {
            // A null action fails at construction, not at the first Execute.
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers go to RequerySuggested, so WPF re-queries this command with all others.
            // CommandManager.InvalidateRequerySuggested forces that.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always run.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            // The command parameter is passed only to the predicate; the action gets none.
            _execute();
        }
    }
}
