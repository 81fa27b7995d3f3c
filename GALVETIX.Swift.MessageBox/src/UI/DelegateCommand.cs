using System;
using System.Windows.Input;

namespace GALVETIX.Swift.MessageBox.UI
{
    /// <summary>
    /// Command that runs an action with the command parameter cast to <typeparamref name="T"/>.
    /// </summary>
    internal class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _command;

        public DelegateCommand(Action<T> command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            _command = command;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _command((T)parameter);
        }

        /// <summary>
        /// Never raised, since CanExecute always returns true.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }
    }
}
