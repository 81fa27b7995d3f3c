/*
 * Code-behind for a firmware update dialog built on a collection of per-device UI models, here
 * filled with one model for the given device. On load it selects the first item and remembers its
 * mode. Update closes the dialog with a true result unless an extra confirmation is declined.
 * SelectedFirmware returns the firmware of the first model flagged NeedToUpdate, and the
 * radio-button handler clears that flag on every other model.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GALVETIX.Common;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.Configurations.Firmware;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.CPS.Views.OperationViews
{
    /// <summary>
    /// Interaction logic for UpdateFirmwareWindow.xaml
    /// </summary>
    public partial class UpdateFirmwareWindowView
    {
        private SwiftDevice m_swiftDevice;
        /// <summary>
        /// Mode of the selected item captured on load, compared with the current mode in
        /// Update_OnClick.
        /// </summary>
        private string m_selectedMode = string.Empty;

        public ObservableCollection<UpdateFirmwareWindowUIModel> UiModels { get; } = new ObservableCollection<UpdateFirmwareWindowUIModel>();

        #region DependencyProperties
        public static readonly DependencyProperty AlowModeProperty = DependencyProperty.Register(
            "AlowMode", typeof(bool), typeof(UpdateFirmwareWindowView), new FrameworkPropertyMetadata(false));
        #endregion

        #region Properties

        public bool AlowMode
        {
            get { return (bool)GetValue(AlowModeProperty); }
            set { SetValue(AlowModeProperty, value); }
        }
        public SwiftFirmware SelectedFirmware
        {
            // First throws InvalidOperationException if no model has NeedToUpdate set.
            get { return UiModels.First(uiModel => uiModel.NeedToUpdate).SelectedFirmware; }
        }

        #endregion

        #region Constructor

        internal UpdateFirmwareWindowView(SwiftDevice device)
        {
            m_swiftDevice = device;

            Owner = Application.Current.MainWindow;

            AlowMode = UserSettings.AllowDeviceModeChange;

            InitializeComponent();

            SwiftFirmwaresSearcher.ReLoadFirmwares();

            // Name is the model's index in UiModels ("0" for the first), matched against the radio
            // button Tag in ToggleButton_OnChecked.
            UpdateFirmwareWindowUIModel uiModelDevice = new UpdateFirmwareWindowUIModel(device)
            {
                Name = $"{UiModels.Count}",
            };

            UiModels.Add(uiModelDevice);

            Loaded += UpdateFirmwareWindowView_Loaded;
        }

        #endregion

        private void UpdateFirmwareWindowView_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes so the selection logic runs only on the first load.
            Loaded -= UpdateFirmwareWindowView_Loaded;

            // If nothing is selected, the first item of the source is selected; an empty source
            // leaves the selection null.
            if (Data.SelectedItem == null && Data.ItemsSource != null)
            {
                var items = Data.ItemsSource;
                if (items != null)
                {
                    object composerEntitie = null;
                    foreach (object entitie in items)
                    {
                        composerEntitie = entitie;
                        break;
                    }
                    if (composerEntitie != null)
                    {
                        Data.SelectedItem = composerEntitie;
                    }
                }
            }

            UpdateFirmwareWindowUIModel uiModel = Data.SelectedItem as UpdateFirmwareWindowUIModel;

            if (uiModel != null)
            {
                m_selectedMode = uiModel.SelectedMode;
            }
        }

        #region EventHandlers

        /// <summary>
        /// Setting DialogResult to true closes the dialog; that is skipped only when the
        /// confirmation below is shown and not accepted.
        /// </summary>
        private void Update_OnClick(object sender, RoutedEventArgs e)
        {
            UpdateFirmwareWindowUIModel item = Data.SelectedItem as UpdateFirmwareWindowUIModel;

            if (item == null)
                return;

            bool isUpdate = true;

            if (item != null && item.ConnectionInterface != null && item.ConnectionInterface.DeviceInfo != null
                && item.ConnectionInterface.DeviceInfo.DeviceUid == (Backbone.Devices.SwiftDeviceID)53)
            {
                byte currentMainVersion = item.ConnectionInterface.DeviceInfo.FirmwareId.Version;
                int fileMainVersion = item.SelectedFirmware.DeviceInformation.FirmwareId.Version;
                string selectedMode = string.Empty;
                UpdateFirmwareWindowUIModel itemP = Data.SelectedItem as UpdateFirmwareWindowUIModel;
                if (itemP != null) { selectedMode = itemP.SelectedMode; }

                // The prompt appears only for the compared device id when the running main version
                // is 3, the file's is 4, and the mode matches the one captured on load
                // (case-insensitive). For example, 3 to 4 with an unchanged mode prompts, while a
                // changed mode does not.
                if (currentMainVersion == 3 && fileMainVersion == 4 && !string.IsNullOrEmpty(m_selectedMode) && !string.IsNullOrEmpty(selectedMode) && string.Compare(m_selectedMode, selectedMode, true) == 0)
                {
                    string message = string.Format(Properties.Resources.txtWarningMessaegForUpdateFirmware, (item.SelectedFirmware.DeviceInformation.FirmwareId).ToString());

                    IMessageBoxState res = Base.MessageBox.ShowMessage(message, this.GetWindowTitle(), EnumMsgIcons.Warning, EnumMessageDialogMode.Modal
                        , EnumMsgBtns.YesNo, this);

                    // Only an explicit true result counts as yes; a null state or result cancels
                    // the update.
                    if (res != null && res.Result != null && (bool)res.Result)
                    {
                        isUpdate = true;
                    }
                    else
                    {
                        isUpdate = false;
                    }
                }
            }

            if (isUpdate)
            {
                DialogResult = true;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            var radioButton = (System.Windows.Controls.RadioButton)sender;

            foreach (UpdateFirmwareWindowUIModel model in UiModels)
            {
                // Clears NeedToUpdate on every model whose Name differs from the checked button's
                // Tag.
                if (model.Name != radioButton.Tag.ToString())
                {
                    model.NeedToUpdate = false;
                }
            }
        }

        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Update is enabled only while the combo box has an items source.
            Update.IsEnabled = ((System.Windows.Controls.ComboBox)(sender)).ItemsSource != null;
        }
        #endregion
    }
}
