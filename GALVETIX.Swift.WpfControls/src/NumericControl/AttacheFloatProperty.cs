/*
 * Attached int properties that push selection start and length onto a TextBox when they change, so
 * bindings can move the selection, plus an attached Key slot with no change callback. Setting
 * either selection property on anything but a TextBox throws InvalidCastException in its callback.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
	public static class AttachedFloatProperty
	{
		public static void OnSelLngFChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBox textBox = (TextBox)d;

			int newValue = GetSelLngF(d);

			// Assigns only on a real difference, avoiding a redundant selection update.
			if (textBox.SelectionLength != newValue)
					{
						textBox.SelectionLength = newValue;
					}
		}

		public static void SetSelLngF(DependencyObject element, int value)
		{
			element.SetValue(SelLngFProperty, value);
		}

		public static int GetSelLngF(DependencyObject element)
		{
			return (int)element.GetValue(SelLngFProperty);
		}

		public static void OnSelStFChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBox textBox = (TextBox)d;

			int newValue = GetSelStF(d);

			// With empty text the start is not applied, yet the property keeps the value. Example:
			// setting SelStF to 3 on an empty box, then to 3 again after text arrives, leaves the
			// caret in place, because an unchanged value raises no callback.
			if (!string.IsNullOrEmpty(textBox.Text))
			{
				if (textBox.SelectionStart != newValue)
				{
					textBox.SelectionStart = newValue;
				}
			}
		}

		public static void SetSelStF(DependencyObject element, int value)
		{
			element.SetValue(SelStFProperty, value);
		}

		public static int GetSelStF(DependencyObject element)
		{
			return (int)element.GetValue(SelStFProperty);
		}


		public static void SetLastKeyDownF(DependencyObject element, Key value)
		{
			element.SetValue(LastKeyDownFProperty, value);
		}

		public static Key GetLastKeyDownF(DependencyObject element)
		{
			return (Key)element.GetValue(LastKeyDownFProperty);
		}



		public static DependencyProperty SelLngFProperty =
		  DependencyProperty.RegisterAttached("SelLngF", typeof(int), typeof(AttachedFloatProperty),
		  new FrameworkPropertyMetadata(0, new PropertyChangedCallback(OnSelLngFChanged)));

		public static DependencyProperty SelStFProperty =
		  DependencyProperty.RegisterAttached("SelStF", typeof(int), typeof(AttachedFloatProperty),
		  new FrameworkPropertyMetadata(0, new PropertyChangedCallback(OnSelStFChanged)));



		public static DependencyProperty LastKeyDownFProperty =
			DependencyProperty.RegisterAttached("LastKeyDownF", typeof(Key), typeof(AttachedFloatProperty));

	}
}
