/*
 * A text-only button user control that derives its visual state (Normal, Mouse, Pressed, Disabled)
 * from mouse events and IsEnabled. When a left press that began on the control is released on it,
 * the control raises Click and runs Command. Every handler writes ControlState, whose setter
 * forces Disabled while the control is disabled and raises PropertyChanged. m_isMouseDown links
 * mouseDown to mouseUp, and m_mouseOut records when the pointer left, so mouseEnter can drop a
 * press that has gone stale.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CommonHelpers = GALVETIX.Common.Helpers;
using System.Windows.Threading;

namespace GALVETIX.Swift.WpfControls.Controls
{
	[DefaultEvent("Click")]
	public partial class ButtonTextOnly : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Defaults to Normal. The callback sends each new value, including one set by a binding or
		/// style, back through the CLR setter.
		/// </summary>
		public static readonly DependencyProperty ControlStateProperty =
			DependencyProperty.Register("ControlState", typeof(ControlStateEnum), typeof(ButtonTextOnly),
				new UIPropertyMetadata(ControlStateEnum.Normal, new PropertyChangedCallback(setStateMethod)));

		public static readonly DependencyProperty CommandProperty =
			DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonTextOnly));

		public static readonly DependencyProperty TextProperty =
			DependencyProperty.Register("Text", typeof(string), typeof(ButtonTextOnly));

		/// <summary>
		/// Holds the time the pointer last left the control. It is set to MaxValue while the
		/// pointer is over it.
		/// </summary>
		DateTime m_mouseOut = DateTime.MaxValue;

		[Category("Behavior")]
		public event RoutedEventHandler Click;

		public ButtonTextOnly()
		{
			InitializeComponent();

			ControlState = ControlStateEnum.Normal;

			IsEnabledChanged += isEnabledChanged;

			MouseEnter += mouseEnter;
			MouseLeave += mouseLeave;
			MouseDown += mouseDown;
			MouseUp += mouseUp;
			MouseMove += mouseMove;
		}
		private void mouseMove(object sender, MouseEventArgs e)
		{
			m_mouseOut = DateTime.MaxValue;
			// If the pointer comes back with the left button still held after a press here, the
			// button shows Pressed again; otherwise it shows the hover state.
			if(IsEnabled)
			{
				if(m_isMouseDown && e.LeftButton == MouseButtonState.Pressed)
					ControlState = ControlStateEnum.Pressed;
				else
					ControlState = ControlStateEnum.Mouse;
			}
		}
		private void mouseUp(object sender, MouseButtonEventArgs e)
		{
			// The finally clears the press flag even if a Click handler or the command throws, so
			// the next click needs a fresh press.
			try
			{
				if(IsEnabled && e.LeftButton == MouseButtonState.Released)
				{
					ControlState = ControlStateEnum.Mouse;

					// A release counts as a click only when the press also began on this control.
					// Click handlers run first, then Command with a null parameter.
					if(IsEnabled && m_isMouseDown)
					{
						if(Click != null)
							Click(this, new RoutedEventArgs());

						if(Command != null)
							Command.Execute(null);
					}
				}
			}
			finally
			{
				m_isMouseDown = false;
			}
		}
		private void mouseDown(object sender, MouseButtonEventArgs e)
		{
			if(IsEnabled && e.LeftButton == MouseButtonState.Pressed)
			{
				ControlState = ControlStateEnum.Pressed;
				m_isMouseDown = true;
			}
		}
		private void mouseLeave(object sender, MouseEventArgs e)
		{
			m_mouseOut = DateTime.Now;
			if(IsEnabled)
				ControlState = ControlStateEnum.Normal;
		}
		private void mouseEnter(object sender, MouseEventArgs e)
		{
			// A release outside the control never reaches mouseUp, so the flag can stay set until
			// this check clears it.
			if(CommonHelpers.DateHelper.TimeExpired(m_mouseOut, 2, CommonHelpers.DateInterval.Second) && m_isMouseDown)  // Обнулить состояние мыши, если вышли за пределы контрола и вернулись спустя 2 секунды
				m_isMouseDown = false;

			m_mouseOut = DateTime.MaxValue;
			if(IsEnabled)
				ControlState = ControlStateEnum.Mouse;
		}

		/// <summary>
		/// When SetValue came from the setter itself, the guard there makes this call a no-op.
		/// Otherwise it applies the Disabled override and the notification; for example, Pressed
		/// set while disabled ends as Disabled.
		/// </summary>
		private static void setStateMethod(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			ButtonTextOnly b = o as ButtonTextOnly;
			if(b != null)
				b.ControlState = (ControlStateEnum)e.NewValue;
		}

		private void isEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// The setter forces Disabled anyway, so this line matters mainly on re-enabling, which
			// returns the state to Normal.
			ControlState = IsEnabled ? ControlStateEnum.Normal : ControlStateEnum.Disabled;
		}

		public ControlStateEnum ControlState
		{
			get { return (ControlStateEnum)GetValue(ControlStateProperty); }
			set
			{
				// Stops the loop in which the setter calls SetValue, SetValue calls
				// setStateMethod, and setStateMethod calls the setter again.
				if(!m_alreadyInMethod)
				{
					try
					{
						m_alreadyInMethod = true;

						if(IsEnabled)
							SetValue(ControlStateProperty, value);
						else
							SetValue(ControlStateProperty, ControlStateEnum.Disabled);

						onPropertyChanged(nameof(ControlState));
					}
					finally
					{
						m_alreadyInMethod = false;
					}
				}
			}
		}

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set
			{
				SetValue(TextProperty, value);
				onPropertyChanged(nameof(Text));
			}
		}

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected void onPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		bool m_isMouseDown = false;
		bool m_alreadyInMethod = false;
	}
}
