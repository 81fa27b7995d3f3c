/*
 * Works like AttachedFloatProperty but with its own property names and owner type, so SelSt/SelLng
 * and SelStF/SelLngF are independent values on one TextBox. The callbacks cast the target to
 * TextBox and copy a changed value into SelectionStart or SelectionLength. Both default to 0, and
 * LastKeyDown only stores a Key.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
	public static class AttacheProperty
	{
		public static void OnSelLngChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBox textBox = (TextBox)d;

			// The getter already returns the new value when the callback runs.
			int newValue = GetSelLng(d);

			if (textBox.SelectionLength != newValue)
					{
						textBox.SelectionLength = newValue;
					}
		}

		public static void SetSelLng(DependencyObject element, int value)
		{
			element.SetValue(SelLngProperty, value);
		}

		public static int GetSelLng(DependencyObject element)
		{
			return (int)element.GetValue(SelLngProperty);
		}

		public static void OnSelStChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TextBox textBox = (TextBox)d;

			int newValue = GetSelSt(d);

			// Start is skipped while the text is empty; re-setting the same number later raises no
			// callback, so the value must change before it takes effect.
			if (!string.IsNullOrEmpty(textBox.Text))
			{
				if (textBox.SelectionStart != newValue)
				{
					textBox.SelectionStart = newValue;
				}
			}
		}

		public static void SetSelSt(DependencyObject element, int value)
		{
			element.SetValue(SelStProperty, value);
		}

		public static int GetSelSt(DependencyObject element)
		{
			return (int)element.GetValue(SelStProperty);
		}


		public static void SetLastKeyDown(DependencyObject element, Key value)
		{
			element.SetValue(LastKeyDownProperty, value);
		}

		public static Key GetLastKeyDown(DependencyObject element)
		{
			return (Key)element.GetValue(LastKeyDownProperty);
		}
		
		public static DependencyProperty SelLngProperty =
		  DependencyProperty.RegisterAttached("SelLng", typeof(int), typeof(AttacheProperty),
		  new FrameworkPropertyMetadata(0, new PropertyChangedCallback(OnSelLngChanged)));

		public static DependencyProperty SelStProperty =
		  DependencyProperty.RegisterAttached("SelSt", typeof(int), typeof(AttacheProperty),
		  new FrameworkPropertyMetadata(0, new PropertyChangedCallback(OnSelStChanged)));



		public static DependencyProperty LastKeyDownProperty =
			DependencyProperty.RegisterAttached("LastKeyDown", typeof(Key), typeof(AttacheProperty));

	}
}
