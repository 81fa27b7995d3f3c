/*
 * A ListBox that raises SelectionDone when the user commits a choice. This happens on Return or
 * Space with an item selected, on Escape after the selection is cleared, or on a mouse press that
 * leaves an item selected.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class ListBoxCustom : ListBox
	{
		public event EventHandler SelectionDone;

		public ListBoxCustom()
		{
			this.PreviewMouseDown += ListBoxCustom_PreviewMouseDown;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			if(e.Key == Key.Escape)
			{
				// Escape clears the selection before raising the event, so handlers see a null
				// SelectedItem.
				SelectedItem = null;
				throwSelectionDone();
			}
			else if(e.Key == Key.Down || e.Key == Key.Up)
			{
				// An arrow key with no selection selects the first item, then moves focus on with
				// a Next traversal request.
				if(SelectedItem == null && Items.Count > 0)
				{
					SelectedIndex = 0;
					Focus();
					MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
				}
			}

			if(SelectedItem != null && (e.Key == Key.Return || e.Key == Key.Space))
				throwSelectionDone();
		}

		private void ListBoxCustom_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			// The check waits 100 ms so the click can select the item first. A press on empty
			// space with nothing selected raises nothing.
			ThreadPool.QueueUserWorkItem((p) =>
			{
				try
				{
					Thread.Sleep(100);  // Для выбора при клике на элемент

					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
					{
						if(SelectedItem != null)
							throwSelectionDone();
					}));
				}
				catch { }
			});
		}

		private void throwSelectionDone()
		{
			if(SelectionDone != null)
				SelectionDone(this, new EventArgs());
		}
	}
}
