/*
 * Attaches a PreviewKeyDown handler to its TextBox and removes it on detach; the handler body is
 * empty, so keys pass through unchanged.
 */
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace GALVETIX.Swift.WpfControls.NumericControl
{
	public class BehaviorRangeControl : Behavior<TextBox>
	{
		protected override void OnAttached()
		{
			this.AssociatedObject.PreviewKeyDown += OnDown;
		}

		protected override void OnDetaching()
		{
			this.AssociatedObject.PreviewKeyDown -= OnDown;
		}

		private void OnDown(object sender, KeyEventArgs e)
		{
		}

	}
}
