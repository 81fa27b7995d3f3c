/*
 * Adapts a parameterless Action to the WPF ICommand interface, with an optional predicate deciding
 * whether it can run.
 */
namespace GALVETIX.Swift.CPS.Commands
{
    using System;
    using System.Diagnostics;
    using System.Windows.Input;

    public class RelayCommand : ICommand
    {
        private readonly Action _execute;

        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action execute) : this(execute, null)
        { }

        public RelayCommand(Action execute, Predicate<object> canExecute)
        {
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled; otherwise the command parameter is
            // handed to the predicate.
            return _canExecute == null || _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscribers are hooked to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute whenever it suggests a requery; this class never raises the event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // The parameter is ignored, because the wrapped action takes no arguments.
            _execute();
        }
    }
}
