/*
 * A NumericIntControl subclass with an empty constructor, adding nothing of its own.
 */
using GALVETIX.Swift.WpfControls.NumericControl;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
	public class NumericIntControlCustom : NumericIntControl
	{
	 public NumericIntControlCustom()
		{
		}

	}
}
