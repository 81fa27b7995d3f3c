/*
 * Command wrapping a delegate that receives the command parameter: CanExecute is always true,
 * CanExecuteChanged is never raised, and Execute passes its parameter through, doing nothing when
 * the delegate is null.
 */
using System;

namespace GALVETIX.Swift.WpfControls.WpfCommands
{
    public class SimpleCommandWithParameter : System.Windows.Input.ICommand
    {
        public delegate void ExecuteSimpleDelegate(object param);
        private ExecuteSimpleDelegate m_execMethod;
        public SimpleCommandWithParameter(ExecuteSimpleDelegate execMethod)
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
                m_execMethod(parameter);
            }
        }
    }
}
