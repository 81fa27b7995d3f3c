/*
 * A CheckBox that centers its content vertically and toggles its check mark when Return is
 * pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class CheckBoxCustom: CheckBox
	{
			public CheckBoxCustom()
        {
            this.VerticalContentAlignment = VerticalAlignment.Center;
        }

				protected override void OnKeyDown(KeyEventArgs e)
				{
					base.OnKeyDown(e);

					// For a three-state box a null value stays null, because negating a null bool?
					// gives null.
					if(e.Key == Key.Return)
						IsChecked = !IsChecked;
				}
		
	}
}
