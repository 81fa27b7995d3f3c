using System;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.Rules
{
    /// <summary>
    /// Create Command
    /// T1 - input parameter of the method
    /// T2 - input parameter of the condition method
    /// </summary>
    public class MyCommand<T1, T2> : ICommand
    {
        /// <summary>
        /// Either delegate may be null; the checks in CanExecute and Execute handle a missing one.
        /// </summary>
        private Action<T1> _Function;
        private Func<T2,bool> _Predicate;

        /// <summary>
        /// Instance
        /// </summary>
        /// <param name="function">Function for execute</param>
        public MyCommand(Action<T1> function)
        {
            _Function = function;
        }


        /// <summary>
        /// Instance
        /// </summary>
        /// <param name="function">Function for execute</param>
        /// <param name="predicate">Predicate for function</param>
        public MyCommand(Action<T1> function, Func<T2,bool> predicate)
        {
            _Function = function;
            _Predicate = predicate;
        }

        /// <summary>
        /// Event can execute command
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Forwarded to CommandManager.RequerySuggested, so WPF re-queries CanExecute on its
            // own input and focus changes; this class never raises the event itself.
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }


        /// <summary>
        /// Method checking command in current status
        /// </summary>
        /// <returns>если true - возможно выполнить метод Execute</returns>
        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always run. The cast to T2 throws if the parameter
            // is null and T2 is a value type.
            return (_Predicate == null || _Predicate((T2)parameter));
        }


        /// <summary>
        /// Execute method
        /// </summary>
        public void Execute(object parameter)
        {
            // With no function this does nothing; the T1 cast has the same null rule as
            // CanExecute.
            if (_Function != null) _Function((T1)parameter);
        }
    }


}
