/*
 * Shows the wait cursor for as long as an instance lives and can also disable the given UI
 * elements for that time. A thread-pool loop re-posts the wait cursor every 50 ms until Dispose
 * clears the flag. Dispose then restores the arrow and re-enables the elements.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.Helpers
{
    public class CursorWait : IDisposable
    {
        private readonly UIElement[] m_lockedElements;
        private bool m_continue = true;

        public CursorWait()
        {
            setCursor(Cursors.WaitCursor);

            System.Threading.ThreadPool.QueueUserWorkItem((o) => { keepCursorWaitThreadStart(); });

            // Blocks until the dispatcher has processed an empty Normal-priority action, so the
            // cursor change queued just before at the same priority has taken effect.
            System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => { }));
        }

        public CursorWait(params UIElement[] lockedElements) : this()
        {
            m_lockedElements = lockedElements;

            if (m_lockedElements != null)
            {
                foreach (UIElement element in m_lockedElements)
                {
                    element.IsEnabled = false;
                }
            }
        }

        private void keepCursorWaitThreadStart()
        {
            while(m_continue)
            {
                System.Threading.Thread.Sleep(50);
                if (m_continue)
                {
                    this.setCursor(Cursors.WaitCursor);
                }
            }
        }

        public void Dispose()
        {
            m_continue = false;
            setCursor(Cursors.Arrow);

            if (m_lockedElements != null)
            {
                foreach (UIElement element in m_lockedElements)
                {
                    // Elements are set to enabled regardless of the state they had before
                    // construction.
                    element.IsEnabled = true;
                }
            }
        }

        private void setCursor(Cursor cursor)
        {
           System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
           {
               Cursor.Current = cursor;
           }));
        }
    }
}
