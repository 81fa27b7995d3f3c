/*
 * Shows message boxes built from a BaseWindow that hosts a MessageBoxCustomControl, always created
 * on the application's dispatcher. ShowMessage queues showMsg there and returns the shared
 * MessageBoxState. In Modal mode it waits until the state's Result is set; in other modes it waits
 * briefly so the window can appear. showMsg fills in the control, owns and centres the window on
 * the parent control's window when one is found, and picks from the mode how the window is shown.
 */
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.MsgBox
{
    public class MessageBoxCustom : IMessageBox
    {
        public bool IsEmpty
        {
            get { return false; }
        }

        public void ShowDialogErrorMessage(string errorText, object parent)
        {
            ShowMessage(errorText, Resources.txtError, EnumMsgIcons.critical, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, parent);
        }

        public IMessageBoxState ShowMessage(string message, string title, EnumMsgIcons icon, EnumMessageDialogMode mode, EnumMsgBtns btns, object parentControl)
        {
            MessageBoxState mBoxState = new MessageBoxState();
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(delegate
            {
                this.showMsg(message, title, icon, mode, btns, parentControl, mBoxState);
            }));
            if (mode == EnumMessageDialogMode.Modal)
            {
                while (mBoxState.Result == null)
                {
                    // Each empty Invoke at Normal priority returns only after the dispatcher
                    // reaches it, which gives queued work such as showMsg and button clicks time
                    // to run between the 5 ms sleeps.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                    {
                    }));
                    Thread.Sleep(5);
                }
            }
            else
            {
                // Ten passes give at least 50 ms of sleep, and the returned state's Result may
                // still be null.
                for (int i = 0; i < 10; i++)
                {
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
                    {
                    }));
                    Thread.Sleep(5);
                }
            }
            return mBoxState;
        }

        private MessageBoxState showMsg(string message, string title, EnumMsgIcons icon, EnumMessageDialogMode mode, EnumMsgBtns btns, object parentControl, MessageBoxState msgState)
        {
            BaseWindow baseWindow = new BaseWindow();
            MessageBoxCustomControl cust = new MessageBoxCustomControl();
            baseWindow.CustomTitle = title;
            baseWindow.CustomControl = cust;
            cust.MessageText = message;
            cust.SetIcon(icon);
            cust.MsgBtns = btns;
            baseWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            Window win = WpfHelper.GetParentWindow(parentControl as DependencyObject);
            if (win != null)
            {
                cust.ParentWindow = win;
                baseWindow.Owner = win;

                // Manual placement keeps WPF from overriding the position set from the parent
                // window.
                baseWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
                baseWindow.SetLeftCornerToCenterParentWindow(win);
            }

            // Stored before showing, because ShowDialog below blocks until the box closes.
            msgState.MessageBoxControl = cust;
            baseWindow.ShowIcon = false;
            if (mode == EnumMessageDialogMode.Modal)
            {
                baseWindow.AllowMaximize = false;
                baseWindow.AllowMinimize = false;
                baseWindow.Topmost = false;
                baseWindow.ShowInTaskbar = false;
                baseWindow.ShowDialog();
            }
            else if (mode == EnumMessageDialogMode.Popup)
            {
                // Popup stays on top and gets a taskbar entry; any other non-modal mode shows a
                // normal modeless window.
                baseWindow.ShowInTaskbar = true;
                baseWindow.Topmost = true;
                baseWindow.Show();
            }
            else
            {
                baseWindow.ShowInTaskbar = true;
                baseWindow.Topmost = false;
                baseWindow.Show();
            }


            return msgState;
        }
    }
}
