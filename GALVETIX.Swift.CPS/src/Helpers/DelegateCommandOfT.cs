using System;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.Helpers
{
    /// <summary>
    /// Command that runs an action on its parameter (cast to T); like <see cref="DelegateCommand"/>,
    /// the optional predicate ignores the parameter.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _command;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action<T> command, Func<bool> canExecute = null)
        {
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
            _command(parameter is T ? (T)parameter : default(T));
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
    }
}
