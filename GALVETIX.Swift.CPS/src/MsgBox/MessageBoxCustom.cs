/*
 * Implements IMessageBox by building a BaseWindow that hosts a MessageBoxCustomControl for the
 * message, icon and buttons. ShowMessage queues showMsg on the application dispatcher at
 * Background priority and pumps the dispatcher itself. In modal mode it keeps pumping until the
 * shared MessageBoxState has a Result. In other modes it pumps ten times. showMsg attaches the
 * control to that state before showing the window, so the caller can read the outcome from the
 * returned state.
 */
using System.Windows;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using System.Threading;
using GALVETIX.Swift.CPS.CommonUI;
using GALVETIX.Swift.CPS.CommonUI.ExtensionMethods;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using System;
using GALVETIX.Swift.CPS.MsgBox.Models;

namespace GALVETIX.Swift.CPS.MsgBox
{
    public class MessageBoxCustom : IMessageBox
    {
        /// <summary>
        /// Always false, so callers treat this as a real message box.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Диалоговое окно для сообщения об ошибке
        /// </summary>
        /// <param name="errorText">Текст ошибки</param>
        /// <param name="parent">Окно, над которым отображается</param>
        public void ShowDialogErrorMessage(string errorText, object parent)
        {
            // Shows a modal error box with one OK button and the localized error title, and
            // returns once the user closes it.
            ShowMessage(errorText, 
                Resources.txtError,
                EnumMsgIcons.Error, 
                EnumMessageDialogMode.Modal, 
                EnumMsgBtns.OK,
                parent);
        }

        /// <summary>
        /// Returns the same MessageBoxState that showMsg fills. In modal mode it returns only after
        /// Result becomes non-null. In other modes Result may still be null on return.
        /// </summary>
        public IMessageBoxState ShowMessage(string message, string title, EnumMsgIcons icon, EnumMessageDialogMode mode, EnumMsgBtns btns, object parentControl)
        {           
            MessageBoxState mBoxState = new MessageBoxState();

            // BeginInvoke only queues the work, so the window is created on the dispatcher thread
            // and this call continues straight into the waiting loop below.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() =>
            {
                showMsg(message, title, icon, mode, btns, parentControl, mBoxState);

            }));

            // Each empty Invoke at Background priority lets the dispatcher run the work queued
            // ahead of it, including showMsg. The loop then polls Result about every 5 ms and ends
            // only once Result is set.
            if (mode == EnumMessageDialogMode.Modal)
            {
                // Ждем результата выбора пользователя.
                while (mBoxState.Result == null)
                {
                    // Даем поработать другим потокам.
                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
                    // Даем время закрыться диалогу.
                    Thread.Sleep(5);
                }
            }
            else // для не модальных диалоговых окон даем поработать 10 раз, иначе не успевает отобразиться окно.
            {
                // Даем поработать другим потокам.
                for (int i = 0; i < 10; i++)
                {
                    // Ten passes of a 5 ms sleep add at least 50 ms before the state is returned.
                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
                    // Даем время прорисоваться диалогу.
                    Thread.Sleep(5);
                }
            }
            return mBoxState;
        }

        /// <summary>
        /// The returned state is the same object that was passed in; ShowMessage ignores this
        /// return value.
        /// </summary>
        private MessageBoxState showMsg
            (string message, string title, EnumMsgIcons icon, EnumMessageDialogMode mode, EnumMsgBtns btns, object parentControl, MessageBoxState msgState)
        {
            BaseWindow window = new BaseWindow();
            MessageBoxCustomControl boxControl = new MessageBoxCustomControl();

            window.CustomTitle = title;
            window.CustomControl = boxControl;
            boxControl.MessageText = message;
            boxControl.SetIcon(icon);
            boxControl.MsgBtns = btns;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;

            // A parentControl that is not a DependencyObject reaches the helper as null.
            Window parent = WpfHelper.GetParentWindow(parentControl as DependencyObject);
            if (parent != null)
            {
                boxControl.ParentWindow = parent;
                // Owning the box keeps it above the parent. Manual placement stops CenterScreen
                // from overriding the position set from the parent's centre.
                window.Owner = parent;
                window.WindowStartupLocation = WindowStartupLocation.Manual;
                window.SetLeftCornerToCenterParentWindow(parent);
            }

            // Set before the window is shown, because in modal mode ShowDialog blocks until the
            // box closes.
            msgState.MessageBoxControl = boxControl;

            // A modal box cannot be maximized or minimized and does not appear in the taskbar.
            if (mode == EnumMessageDialogMode.Modal)
            {
                window.AllowMaximize = false;
                window.AllowMinimize = false;
                window.Topmost = false;
                window.ShowInTaskbar = false;
                // Метод возвращяет результат при нажатии кнопки закрытия.
                window.ShowDialog();
            }
            else if (mode == EnumMessageDialogMode.Popup)
            {
                // A popup stays above other windows and gets a taskbar entry.
                window.ShowInTaskbar = true;
                window.Topmost = true;
                window.Show();
            }
            else
            {
                window.ShowInTaskbar = true;
                window.Topmost = false;
                window.Show();
            }

            return msgState;
        }
    }
}
