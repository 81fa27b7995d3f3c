/*
 * A ComboBox subclass that adds nothing to the base behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class ComboboxCustom : ComboBox
	{
	 public ComboboxCustom()
    {
    }

	}
}
