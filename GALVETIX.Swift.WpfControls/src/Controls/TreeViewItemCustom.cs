/*
 * Tree item that re-expands itself whenever it is collapsed. When it loads, it sets its font
 * weight from a TimeLineDetails held in Tag.
 */
using GALVETIX.Swift.WpfControls.Rule;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Controls
{
    public class TreeViewItemCustom : TreeViewItem
    {
        public TreeViewItemCustom()
        {
            Collapsed += TreeViewItemCustom_Collapsed;
            Loaded += TreeViewItemCustom_Loaded;
        }

        private void TreeViewItemCustom_Collapsed(object sender, RoutedEventArgs e)
        {
            IsExpanded = true;
        }

        private void TreeViewItemCustom_Loaded(object sender, RoutedEventArgs e)
        {
            TimeLineDetails details = Tag as TimeLineDetails;
            if (details == null)
            {
                FontWeight = FontWeights.Normal;
                return;
            }
            // Time-only steps appear DemiBold. Other steps, and items whose Tag is not a
            // TimeLineDetails, stay Normal.
            FontWeight = details.IsTimeOnly ? FontWeights.DemiBold : FontWeights.Normal;
        }
    }
}
