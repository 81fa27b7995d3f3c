/*
 * Command wrapping a parameterless delegate: CanExecute is always true, CanExecuteChanged is never
 * raised, and Execute ignores its parameter and does nothing when the delegate is null.
 */
using System;

namespace GALVETIX.Swift.WpfControls.WpfCommands
{
    public class SimpleCommand : System.Windows.Input.ICommand
    {
        public delegate void ExecuteSimpleDelegate();
        private ExecuteSimpleDelegate m_execMethod;
        public SimpleCommand(ExecuteSimpleDelegate execMethod)
        {
            m_execMethod = execMethod;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            if (m_execMethod != null)
            {
                m_execMethod();
            }
        }
    }
}
