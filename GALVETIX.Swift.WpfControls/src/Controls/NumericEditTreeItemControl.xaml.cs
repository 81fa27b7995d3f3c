/*
 * Turns the numeric integer input into an in-place editor. StartEdit enables it and selects its
 * text; Return or losing focus asks the owner to apply the value through NeedApplyEvent, and
 * Escape asks it to cancel through NeedCancelEvent. Both outcomes disable the control, and a
 * cancel blocks any later apply until the next StartEdit.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class NumericEditTreeItemControl : GALVETIX.Swift.WpfControls.NumericControl.NumericIntControl
	{
		private bool m_cancelled;
		public event EventHandler NeedApplyEvent;
		public event EventHandler NeedCancelEvent;
		public NumericEditTreeItemControl()
		{
			this.LostFocus += new RoutedEventHandler(NumericEditTreeItemControl_LostFocus);
		}
		private void NumericEditTreeItemControl_LostFocus(object sender, RoutedEventArgs e)
		{
			throwNeedApplyEvent();
		}
		protected override void OnPreviewKeyUp(KeyEventArgs e)
		{
			base.OnPreviewKeyUp(e);

			if (e.Key == Key.Escape)
			{
				throwNeedCancelEvent();
			}
			else if (e.Key == Key.Return)
			{
				// Marking Return handled keeps the matching KeyUp from being handled further along
				// the route.
				e.Handled = true;
				throwNeedApplyEvent();
			}
		}
		private void throwNeedApplyEvent()
		{
			this.IsEnabled = false;
			if (NeedApplyEvent != null && m_cancelled == false)
			{
				NeedApplyEvent.Invoke(this, new EventArgs());
			}
		}
		private void throwNeedCancelEvent()
		{
			this.IsEnabled = false;
			m_cancelled = true;
			if (NeedCancelEvent != null)
			{
				NeedCancelEvent.Invoke(this, new EventArgs());
			}
		}
		public void StartEdit()
		{
			this.AllowCloseWindowByEscapeKey(false);
			this.IsEnabled = true;
			m_cancelled = false;
			// A pool thread waits 10 ms and then posts SelectAllText to the application's
			// dispatcher, so the selection runs after the current UI work. Any exception on that
			// thread is swallowed.
			ThreadPool.QueueUserWorkItem((object s) =>
				{
					try
					{
						Thread.Sleep(10);
						Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
							{
								SelectAllText();
							}));
					}
					catch
					{
					}
				});
		}
	}
}
