using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views
{
    /// <summary>
    /// The tree's chosen node opens its page: the view model's ChangeActiveConfigViewCommand is
    /// given the node.
    /// </summary>
    public partial class ConfigurationTabView
    {
        private void tv_MainTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var item = e.NewValue as TreeViewItem;
            var command = ViewModel?.ChangeActiveConfigViewCommand;
            if (item != null && command != null && command.CanExecute(item))
            {
                command.Execute(item);
            }
        }
    }
}
