/*
 * Adapts an Action and an optional Func<bool> to ICommand. The command parameter is ignored, and a
 * missing predicate means the command can always run.
 */
using System;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.Helpers
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _command;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action command, Func<bool> canExecute = null)
        {
            // A null action throws here, so Execute never meets a null delegate.
            if (command == null)
            {
                throw new ArgumentNullException();
            }

            _command = command;
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _command();
        }

        /// <summary>
        /// Handlers are attached to CommandManager.RequerySuggested, so WPF re-queries CanExecute
        /// on its own triggers.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
