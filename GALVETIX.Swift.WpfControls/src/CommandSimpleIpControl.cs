/*
 * Wraps a one-parameter delegate as an ICommand that can always execute and passes the command
 * parameter to that delegate; a null delegate makes Execute do nothing.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls
{
    internal class CommandSimpleIpControl : ICommand
    {
        private MyDelegate1 mymetod;

        public CommandSimpleIpControl(MyDelegate1 action)
        {
            mymetod = action;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(Object parameter)
        {
            mymetod?.Invoke(parameter);
        }

        public delegate void MyDelegate1(object param1);

    }
}
