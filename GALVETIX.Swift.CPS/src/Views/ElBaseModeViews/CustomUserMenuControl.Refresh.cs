using System;
using System.ComponentModel;
using System.Windows.Input;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// What follows RefreshCounter and RefreshBtnCounter: the tree is built again from the
    /// module, and the buttons are enabled as the selection and the menu allow.
    /// </summary>
    public partial class CustomUserMenuControl
    {
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            PropertyChanged += onRefreshRequested;
        }

        private void onRefreshRequested(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RefreshCounter")
            {
                TreeMenu.ItemsSource = Module == null ? null : prepareTreeDataSource();
                TreeMenu.IsEnabled = IsActive;
            }
            else if (e.PropertyName == "RefreshBtnCounter")
            {
                bool active = IsActive;
                var data = CurrentItemData;
                bool canAdd = GetButtonIsEnableAddMenuItem();
                btnAddMenuItem.IsEnabled = canAdd;
                btnAddScenarioItem.IsEnabled = canAdd;
                btnEditItem.IsEnabled = active && data != null;
                btnDeleteItem.IsEnabled = active && data != null;
                UpBtn.IsEnabled = active && data != null && data.ParentMenuItem != null && data.ItemIndex > 0;
                DownBtn.IsEnabled = active && data != null && data.ParentMenuItem != null
                                    && data.ItemIndex < data.ParentMenuItem.Items.Count - 1;
            }
        }

        private void TreeMenu_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (IsActive && CurrentItemData != null)
            {
                e.Handled = true;
                EditRecord();
            }
        }
    }
}
