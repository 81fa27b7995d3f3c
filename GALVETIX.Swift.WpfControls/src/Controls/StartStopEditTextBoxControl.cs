using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GALVETIX.Swift.WpfControls.Helpers;
using NS.Common;

namespace GALVETIX.Swift.WpfControls.Controls
{
    /// <summary>
    /// The text box of an in-place editor: StartEdit enables it and selects its text; Enter or
    /// leaving the box asks to apply the text (NeedApplyEvent), Escape to cancel the edit
    /// (NeedCancelEvent), Tab to go on to the next field (NeedFocusOnFirstNextField). The box is
    /// disabled again when it asks.
    /// </summary>
    public class StartStopEditTextBoxControl : TextBoxInternal
    {
        private bool m_cancelled;

        public StartStopEditTextBoxControl()
        {
            IsEnabled = false;
            LostFocus += (s, e) => throwNeedApplyEvent();
        }

        public event EventHandler NeedApplyEvent;

        public event EventHandler NeedCancelEvent;

        public event EventHandler NeedFocusOnFirstNextField;

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Escape)
            {
                throwNeedCancelEvent();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                throwNeedApplyEvent();
            }
            else if (e.Key == Key.Tab)
            {
                e.Handled = true;
                throwNeedApplyEvent();
                NeedFocusOnFirstNextField?.Invoke(this, EventArgs.Empty);
            }
        }

        public void StartEdit()
        {
            // Escape ends the edit here, so the window must not take it to close itself.
            BaseWindow window = WpfHelper.GetParentWindow(this) as BaseWindow;
            if (window != null)
            {
                window.CloseByEscape = false;
            }
            m_cancelled = false;
            IsEnabled = true;
            Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
            {
                Focus();
                SelectAll();
            }));
        }

        private void throwNeedApplyEvent()
        {
            if (!IsEnabled)
            {
                return;
            }
            IsEnabled = false;
            if (!m_cancelled)
            {
                NeedApplyEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        private void throwNeedCancelEvent()
        {
            m_cancelled = true;
            IsEnabled = false;
            NeedCancelEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
