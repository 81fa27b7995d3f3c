/*
 * An inline editor that shows Text as a label and, after StartEdit, edits it in the tBox child. On
 * apply it copies tBox into Text; on cancel it restores tBox from Text. While editing it
 * subscribes to Mouse.InterceptMouse.LeftDown, so a left click can end the edit with apply.
 * Timestamps, checked after a short delay, keep clicks on this control and a just-started edit
 * from closing it. It also shows hover and empty-field tints, can filter input through WpfHelper,
 * and raises EditStarted, EditStopped and NeedFocusOnFirstNextField.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using CommonHelpers = GALVETIX.Common.Helpers;
using System.Windows.Threading;

using wpfH = GALVETIX.Swift.WpfControls.Helpers.WpfHelper;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public partial class EditControl : UserControl, INotifyPropertyChanged
	{
		public static readonly DependencyProperty IsEditModeProperty =
			DependencyProperty.Register(nameof(IsEditMode), typeof(bool), typeof(EditControl));

		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register(nameof(Text), typeof(string), typeof(EditControl));

		public static readonly DependencyProperty IsMouseProperty =
			DependencyProperty.Register(nameof(IsMouse), typeof(bool), typeof(EditControl));

		public static readonly DependencyProperty IsOnlyLatinSymbolsProperty =
			DependencyProperty.Register(nameof(IsOnlyLatinSymbols), typeof(bool), typeof(EditControl));
				  
		public event EventHandler NeedFocusOnFirstNextField;

		public event EventHandler EditStarted;
		public event EventHandler EditStopped;

		public EditControl()
		{
			InitializeComponent();

			IsEditMode = false;
			IsMouse = false;

			tBox.TextChanged += TBox_TextChanged;

			tBox.NeedApplyEvent += TBox_NeedApplyEvent;  // Установить в строку значение и завершить редактирование
			tBox.NeedCancelEvent += TBox_NeedCancelEvent;  // Отменить редактирование

			this.MouseEnter += EditControl_MouseEnter;
			this.MouseLeave += EditControl_MouseLeave;
			this.MouseMove += EditControl_MouseMove;

			tBox.NeedFocusOnFirstNextField += TBox_NeedFocusOnFirstNextField;

			Loaded += EditControl_Loaded;
			this.Unloaded += EditControl_Unloaded;
		}
		/// <summary>
		/// The flag keeps the IncreaseUse/DecreaseUse calls and the subscription paired. Repeated
		/// StartEdit calls therefore subscribe once, and a stop after Unloaded does not decrease
		/// the count twice.
		/// </summary>
		private void startListenMouse()
		{
			if(!m_isStartedListenMouse)
			{
				m_isStartedListenMouse = true;
				Mouse.InterceptMouse.IncreaseUse();
				Mouse.InterceptMouse.LeftDown += InterceptMouse_LeftDown;
			}
		}
		private void stopListenMouse()
		{
			if(m_isStartedListenMouse)
			{
				m_isStartedListenMouse = false;
				Mouse.InterceptMouse.DecreaseUse();
				Mouse.InterceptMouse.LeftDown -= InterceptMouse_LeftDown;
			}
		}
		private void EditControl_Unloaded(object sender, RoutedEventArgs e)
		{
			stopListenMouse();
		}
		/// <summary>
		/// Copies Text into tBox after a 10 ms pause, running back on the UI thread. m_loaded turns
		/// true only then, so the symbol filter does not run on the text set during loading.
		/// Exceptions in the worker are swallowed.
		/// </summary>
		private void EditControl_Loaded(object sender, RoutedEventArgs e)
		{
			ThreadPool.QueueUserWorkItem((par) =>
			{
				try
				{
					Thread.Sleep(10);

					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
					{
						tBox.Text = Text;
						setBackgroundBlueIfEmpty();
						m_loaded = true;
					}));
				}
				catch { }
			});
		}
		private void TBox_NeedFocusOnFirstNextField(object sender, EventArgs e)
		{
			NeedFocusOnFirstNextField?.Invoke(this, new EventArgs());
		}

		public bool IsEditMode
		{
			get { return (bool)GetValue(IsEditModeProperty); }
			set
			{
				SetValue(IsEditModeProperty, value);
				onPropertyChanged(nameof(IsEditMode));
			}
		}

		/// <summary>
		/// Setting Text also overwrites tBox, even while an edit is in progress.
		/// </summary>
		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set
			{
				SetValue(TextProperty, value);
				tBox.Text = value;
				onPropertyChanged(nameof(Text));
			}
		}

		public bool IsMouse
		{
			get { return (bool)GetValue(IsMouseProperty); }
			set
			{
				SetValue(IsMouseProperty, value);
				onPropertyChanged(nameof(IsMouse));
			}
		}

		public bool IsOnlyLatinSymbols
		{
			get { return (bool)GetValue(IsOnlyLatinSymbolsProperty); }
			set
			{
				SetValue(IsOnlyLatinSymbolsProperty, value);
				onPropertyChanged(nameof(IsOnlyLatinSymbols));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void onPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Posts to the dispatcher so StopEdit runs on the UI thread. It takes the delayed path,
		/// which applies the edit unless the timestamp checks block it.
		/// </summary>
		private void InterceptMouse_LeftDown(object sender, EventArgs e)
		{
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
			{
				StopEdit(true, true);
			}));
		}

		private void TBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			setBackgroundBlueIfEmpty();

			// Filtering is skipped until the load copy has run.
			if(m_loaded && IsOnlyLatinSymbols)
				wpfH.FilterOnlyAllowSymbols(tBox);
		}

		private void setBackgroundBlueIfEmpty()
		{
			// Text that is only whitespace counts as empty.
			if(string.IsNullOrWhiteSpace(tBox.Text))
				gridLabel.Background = new SolidColorBrush(Color.FromArgb(70, 160, 219, 243));  // Светло голубой для пустого поля
			else
				gridLabel.Background = new SolidColorBrush(Colors.Transparent);
		}

		private void EditControl_MouseEnter(object sender, MouseEventArgs e)
		{
			procMouseIn(e);
		}
		private void EditControl_MouseMove(object sender, MouseEventArgs e)
		{
			// MouseEnter can land in the excluded strip on the right. MouseMove keeps trying until
			// the pointer reaches the text area.
			if(!m_mouseIn)
				procMouseIn(e);
		}
		private void procMouseIn(MouseEventArgs e)
		{
			// For example, with ActualWidth 200 only X below 180 counts as being inside.
			if(e.GetPosition(this).X < ActualWidth - 20)  // На кнопке курсор не менять
			{
				m_mouseIn = true;
				Cursor = Cursors.IBeam;
				label.Background = new SolidColorBrush(Color.FromArgb(100, 160, 219, 243));  // Светло голубой

				// The hover flag is raised only when the control is not editing.
				if(!IsEditMode)
					IsMouse = true;
			}
		}
		private void EditControl_MouseLeave(object sender, MouseEventArgs e)
		{
			m_mouseIn = false;
			Cursor = Cursors.Arrow;
			label.Background = Brushes.Transparent;
			IsMouse = false;
		}

		private void startEdit_MouseDown(object sender, MouseButtonEventArgs e)
		{
			StartEdit();
		}

		private void TBox_NeedCancelEvent(object sender, EventArgs e)
		{
			StopEdit(false);
		}

		private void TBox_NeedApplyEvent(object sender, EventArgs e)
		{
			StopEdit(true);
		}

		/// <summary>
		/// Records the start time so an intercepted click within 500 ms does not end the new edit.
		/// It refreshes tBox from Text, starts tBox editing, clears hover, then raises EditStarted.
		/// </summary>
		public void StartEdit()
		{
			startListenMouse();
			m_editStartDate = DateTime.Now;

			IsEditMode = true;
			tBox.Text = Text;
			tBox.StartEdit();
			IsMouse = false;

			throwEditStarted();
		}

		public void StopEdit(bool needApply)
		{
			StopEdit(needApply, false);
		}

		public void StopEdit(bool needApply, bool byMouseClickNearest)
		{
			// After a 50 ms pause, the stop runs on the UI thread only if DateHelper reports 150
			// ms gone since the last press on this control and 500 ms gone since StartEdit. A
			// click inside the control therefore leaves the edit open.
			if(byMouseClickNearest)
			{
				ThreadPool.QueueUserWorkItem((par) =>
				{
					try
					{
						bool na = needApply;
						Thread.Sleep(50);

						Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
						{
							if(CommonHelpers.DateHelper.TimeExpired(m_inMouseClickDate, 150, CommonHelpers.DateInterval.Milisecond) &&
												CommonHelpers.DateHelper.TimeExpired(m_editStartDate, 500, CommonHelpers.DateInterval.Milisecond))
								StopEdit(na);
						}));
					}
					catch { }
				});
			}
			else
			{
				// Releases the click hook first, so later clicks no longer reach
				// InterceptMouse_LeftDown.
				stopListenMouse();

				IsEditMode = false;

				// Apply goes through the Text setter, which also writes the value back to tBox and
				// notifies listeners.
				if(needApply)
					Text = tBox.Text;
				else
					tBox.Text = Text;

				// Re-runs the empty tint and the filter directly, passing null event args.
				TBox_TextChanged(this, null);

				onPropertyChanged(nameof(Text));

				throwEditStopped();
			}
		}

		private void throwEditStarted()
		{
			if(EditStarted != null)
				EditStarted(this, new EventArgs());
		}
		private void throwEditStopped()
		{
			if(EditStopped != null)
				EditStopped(this, new EventArgs());
		}

		/// <summary>
		/// Timestamp read by the delayed stop, so a press on this control does not close the edit.
		/// </summary>
		private void EditControl_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			m_inMouseClickDate = DateTime.Now;
		}

		/// <summary>
		/// MinValue means no press and no edit has been recorded yet.
		/// </summary>
		DateTime m_inMouseClickDate = DateTime.MinValue;
		DateTime m_editStartDate = DateTime.MinValue;

		bool m_loaded = false;
		bool m_mouseIn = false;
		bool m_isStartedListenMouse = false;
	}
}
