using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
    /// <summary>
    /// Custom TreeViewItem
    /// </summary>
    public class TreeViewItemCustom : TreeViewItem
    {
        public TreeViewItemCustom()
        {
            // Subscribed in the constructor, so every instance reverts collapses for its whole
            // lifetime.
            this.Collapsed += TreeViewItemCustom_Collapsed;
        }

        void TreeViewItemCustom_Collapsed(object sender, RoutedEventArgs e)
        {
            // Undoes every collapse, so the item stays open. Collapsed bubbles, so this also runs
            // on ancestors when a descendant collapses.
            this.IsExpanded = true;
            // Expanded items, which are out of the visible area, don't open after a mouse click.
            // Cause:
            //       1) In the ItemsControl.HandleMouseButtonDown the FlipExpandedPropertyIfExpandable is called.
            //       2) This method will change IsExpanded property.
            //       3) The changing an expandable needs to attach container handler ContainerExpandStateChanged.
            //       4) This handler will bring item to view.
            //       5) HandleMouseButtonDown will also make bring item to view again, but a condition isn't executed, so a mouse click doesn't work.
            // Solution:
            //       1) To attach a handler to IsExpanded.
            //       2) Bring to view in this handler.
            this.BringIntoView();
        }

    }
}
