/*
 * Shows the transport profiles of a configuration's transport core module in a grid and lets the
 * user add, edit, delete and pick the default profile. Adding works through a popup list: choosing
 * a type or pressing the mouse in the list stamps m_popupCloseDate and closes the popup. The
 * popup's Closed handler then builds a profile of the chosen type, opens its dialog through
 * startEdit, and appends it under a unique name. Editing picks one of three dialogs by the
 * record's runtime type, and names are kept unique case-insensitively by appending " 2", " 3" and
 * so on. Deleting is blocked for the last network or radio profile and for profiles that rules
 * still use, and it hands the default flag on when the default profile is removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.Backbone.Devices;
using GALVETIX.Swift.CPS.Helpers;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Rule;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews {
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    public partial class TransportAndReportProfileGridControl : UserControl {
        /// <summary>
        /// Set in the constructor from SwiftElTransportCoreModule.GetModule for the given
        /// configuration.
        /// </summary>
        public static readonly DependencyProperty ModuleProperty =
            DependencyProperty.Register("Module", typeof (SwiftElTransportCoreModule),
                                        typeof (TransportAndReportProfileGridControl));

        /// <summary>
        /// The constructor assigns Module.Settings itself here, so adding to or removing from this
        /// collection changes the module's own settings list.
        /// </summary>
        public static readonly DependencyProperty TransportSettingsCollectionProperty =
            DependencyProperty.Register("TransportSettingsCollection",
                                        typeof (ObservableCollection<SwiftElTransportSettingsModule>),
                                        typeof (TransportAndReportProfileGridControl));

        /// <summary>
        /// The two-argument constructor sets this to RadioProfile.
        /// </summary>
        public static readonly DependencyProperty NewReportTypeProperty =
            DependencyProperty.Register("NewReportType", typeof (EnumTransportProfileType),
                                        typeof (TransportAndReportProfileGridControl));

        private readonly SwiftElConfiguration m_cfg;
        private readonly SwiftDevice m_device;
        /// <summary>
        /// Time of the last choice or mouse-down in the new-type popup. The Closed handler creates
        /// a profile only when the popup closed within 500 ms of this time. Before any choice it
        /// holds DateTime.MinValue.
        /// </summary>
        private DateTime m_popupCloseDate = DateTime.MinValue;

        /// <summary>
        /// This constructor leaves m_cfg and m_device null, and AvailableProfileTypes and startEdit
        /// read them.
        /// </summary>
        public TransportAndReportProfileGridControl() {
            InitializeComponent();
        }

        [SuppressMessage("StyleCop.CSharp.MaintainabilityRules",
             "SA1126:PrefixCallsCorrectly",
             Justification = "InitializeComponent maybe from haml file.")]
        public TransportAndReportProfileGridControl(SwiftElConfiguration cfg, SwiftDevice device) {
            NewReportType = EnumTransportProfileType.RadioProfile;

            m_cfg = cfg;
            m_device = device;
            // InitializeComponent creates the XAML-named elements, so it must run before
            // commonSettings is used.
            InitializeComponent();

            commonSettings.Init(m_cfg.Modules);

            Module = SwiftElTransportCoreModule.GetModule(cfg);
            TransportSettingsCollection = Module.Settings;
        }

        /// <summary>
        /// Builds a new list on each read. Network and radio types are always offered, and the
        /// radio-plus-backup type only when the device is a DR_4000.
        /// </summary>
        public List<EnumTransportProfileType> AvailableProfileTypes {
            get {
                List<EnumTransportProfileType> types = new List<EnumTransportProfileType>();
                types.Add(EnumTransportProfileType.NetworkProfile);
                types.Add(EnumTransportProfileType.RadioProfile);
                if (m_device.DeviceInfo.DeviceUid == SwiftDeviceID.DR_4000) {
                    types.Add(EnumTransportProfileType.RadioPlusBackupProfile);
                }
                return types;
            }
        }

        public SwiftElTransportCoreModule Module {
            get { return (SwiftElTransportCoreModule)GetValue(ModuleProperty); }
            set { SetValue(ModuleProperty, value); }
        }

        public ObservableCollection<SwiftElTransportSettingsModule> TransportSettingsCollection {
            get { return (ObservableCollection<SwiftElTransportSettingsModule>)GetValue(TransportSettingsCollectionProperty); }
            set { SetValue(TransportSettingsCollectionProperty, value); }
        }

        public EnumTransportProfileType NewReportType {
            get { return (EnumTransportProfileType)GetValue(NewReportTypeProperty); }
            set { SetValue(NewReportTypeProperty, value); }
        }

        private void addBtn_Click(object sender, RoutedEventArgs e) {
            AddReportTypePopup.IsOpen = true;
        }

        private void editBtn_Click(object sender, RoutedEventArgs e) {
            startEdit(dataGrid.SelectedItem as SwiftElTransportSettingsModule);
        }

        /// <summary>
        /// Opens the edit dialog that matches the record's runtime type and returns that dialog's
        /// Result. It returns false for null or for a record that matches none of the three types.
        /// The backup type is tested first, so a backup profile opens its own dialog even if it
        /// also matches one of the other types.
        /// </summary>
        private bool startEdit(SwiftElTransportSettingsModule record) {
            if (record == null) {
                return false;
            }

            // Kept so that a rename can be detected after the dialog closes.
            string originalModuleName = record.Name;
            bool result = false;

            SwiftElNetworkTransportSettingsModule transportNetworkProfileModule = record as SwiftElNetworkTransportSettingsModule;
            SwiftElRadioTransportSettingsModule transportRadioProfileModule = record as SwiftElRadioTransportSettingsModule;
            SwiftElRadioBkpTransportSettingsModule networkSettings = record as SwiftElRadioBkpTransportSettingsModule;
            if (networkSettings != null) {
                var dialog = new TransportProfileRadioBackupControl(m_cfg, networkSettings);
                dialog.ShowDialog(this, Properties.Resources.txtTransportRadioPlusBackupProfile, false, false, false, true);
                result = dialog.Result;
            }
            else {
                if (transportNetworkProfileModule != null) {
                    var dialog = new TransportProfileNetworkControl(m_cfg, transportNetworkProfileModule);
                    dialog.ShowDialog(this, Properties.Resources.txtTransportNetworkProfile, false, false, false, true);
                    result = dialog.Result;
                }
                else if (transportRadioProfileModule != null) {
                    var dialog = new TransportProfileRadioControl(m_cfg, transportRadioProfileModule);
                    dialog.ShowDialog(this, Properties.Resources.txtTransportRadioProfile, false, false, false, true);
                    result = dialog.Result;
                }
            }

            // The name is made unique only when the user confirmed and the name changed, ignoring
            // case. For example, renaming to "Main" while another profile is called "main" gives
            // two matches, so the record gets "Main 2" or the next free number.
            if (result && string.Compare(originalModuleName, record.Name, true) != 0) {
                string uniqname = createUniqNameForEditAction(record.Name);
                record.Name = uniqname;
            }
            return result;
        }

        /// <summary>
        /// The selected profile ends up as the only profile marked default.
        /// </summary>
        private void setDefaultBtn_Click(object sender, RoutedEventArgs e) {
            SwiftElTransportSettingsModule selectedProfile = dataGrid.SelectedItem as SwiftElTransportSettingsModule;
            if (selectedProfile != null) {
                // set all to false
                foreach (var m in TransportSettingsCollection) {
                    m.IsDefault = false;
                }
                selectedProfile.IsDefault = true;
            }
        }

        /// <summary>
        /// The time stamp lets AddReportTypePopup_Closed tell that this close came from a real
        /// choice.
        /// </summary>
        private void ReportTypePopup_Selected(object sender, SelectionChangedEventArgs e) {
            m_popupCloseDate = DateTime.Now;
            AddReportTypePopup.IsOpen = false;
        }

        /// <summary>
        /// Closes the popup about 50 ms after the press, from a pool thread. The close is sent back
        /// through the application Dispatcher because the popup may only be changed on the UI
        /// thread. Any exception in the delayed close is swallowed.
        /// </summary>
        private void ListBox_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
            m_popupCloseDate = DateTime.Now;

            ThreadPool.QueueUserWorkItem(a => {
                // delay for close popup procedure
                try {
                    System.Threading.Thread.Sleep(50);
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                        new Action(() => {
                            AddReportTypePopup.IsOpen = false;

                        }));
                }
                catch { }

            });
        }

        /// <summary>
        /// The selected item must be a KeyValuePair&lt;Enum, string&gt; and the close must fall
        /// within 500 ms of the last stamp. A close without a fresh choice, such as clicking
        /// outside the popup, therefore adds nothing.
        /// </summary>
        private void AddReportTypePopup_Closed(object sender, EventArgs e) {
            // hack because mouse down can active popup control once again
            if (listBoxNewReportType.SelectedItem is KeyValuePair<Enum, string> && !DateHelper.TimeExpired(m_popupCloseDate, 500d, DateInterval.Millisecond)) {
                // create new profile, edit it and add it
                SwiftElTransportSettingsModule item = null;
                KeyValuePair<Enum, string> selected = (KeyValuePair<Enum, string>)listBoxNewReportType.SelectedItem;
                // The key is cast to EnumTransportProfileType, so the list items must carry keys
                // of that enum type.
                EnumTransportProfileType profileType = (EnumTransportProfileType)selected.Key;
                if (profileType == EnumTransportProfileType.NetworkProfile) {
                    item = new SwiftElNetworkTransportSettingsModule();
                }
                else if (profileType == EnumTransportProfileType.RadioProfile ) {
                    item = new SwiftElRadioTransportSettingsModule();
                }
                else if (profileType == EnumTransportProfileType.RadioPlusBackupProfile) {
                    item = new SwiftElRadioBkpTransportSettingsModule();
                }
                // item stays null for an unmatched type, and startEdit then returns false, so
                // nothing is added. A cancelled dialog also adds nothing.
                if (startEdit(item)) {
                    // The strict uniqueness check is used because the new item is not in the
                    // collection yet, so any case-insensitive match is a clash.
                    string uniqname = createUniqName(item.Name);
                    item.Name = uniqname;
                    TransportSettingsCollection.Add(item);
                    // Brings the new row into view after it has been added.
                    DataGridHelper.ScrollTo(dataGrid, item);
                }
            }
        }

        /// <summary>
        /// Used after an edit, when the record itself is already in the collection. One
        /// case-insensitive match is allowed because it may be the record's own name.
        /// </summary>
        private bool isUniqProfileNameForEditAction(string name) {
            int nameFoundCounter = 0;
            foreach (var transportElModule in TransportSettingsCollection) {
                if (string.Compare(transportElModule.Name, name, true) == 0) {
                    nameFoundCounter++;
                }
            }
            return nameFoundCounter <= 1;
        }

        /// <summary>
        /// Any case-insensitive match makes the name not unique. An empty collection accepts every
        /// name.
        /// </summary>
        private bool isUniqProfileName(string name) {
            foreach (var transportElModule in TransportSettingsCollection) {
                if (string.Compare(transportElModule.Name, name, true) == 0) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the name unchanged when at most one profile uses it. Otherwise the trimmed
        /// result of StringHelper.DeleteFinalDigits is used as a base, and numbers from 2 upward
        /// are appended with a space until the strict check finds no match. For example, if "Radio"
        /// clashes, the candidates are "Radio 2", then "Radio 3", and so on.
        /// </summary>
        private string createUniqNameForEditAction(string originalName) {
            if (isUniqProfileNameForEditAction(originalName)) {
                return originalName;
            }
            string nameWithoutFinalDigits = StringHelper.DeleteFinalDigits(originalName).TrimEnd();
            string newName = string.Empty;
            int i = 1;
            do {
                i++;
                newName = nameWithoutFinalDigits + " " + i;
            } while (!isUniqProfileName(newName));
            return newName;
        }

        /// <summary>
        /// Same numbering as createUniqNameForEditAction, but any existing match counts as a clash,
        /// so the loop runs as soon as one profile already has this name.
        /// </summary>
        private string createUniqName(string originalName) {
            if (isUniqProfileName(originalName)) {
                return originalName;
            }
            string nameWithoutFinalDigits = StringHelper.DeleteFinalDigits(originalName).TrimEnd();
            string newName = string.Empty;
            int i = 1;
            do {
                i++;
                newName = nameWithoutFinalDigits + " " + i;
            } while (!isUniqProfileName(newName));
            return newName;
        }

        /// <summary>
        /// Deletes the selected profile after these checks, in order: the category count, rule
        /// usages, and the user's confirmation.
        /// </summary>
        private void ButtonDeleteItem_OnClick(object sender, RoutedEventArgs e) {
            SwiftElTransportSettingsModule module = dataGrid.SelectedItem as SwiftElTransportSettingsModule;
            if (module == null) {
                return;
            }

            // Taken before the removal so the grid can scroll to a nearby row afterwards.
            SwiftElTransportSettingsModule neighbour = DataGridHelper.GetNeighbourRecord(dataGrid) as SwiftElTransportSettingsModule;

            // check if this profile is default and which type it is
            bool isDefaultWiFi = module.IsDefault;
            // Exactly one of these three is set for a known profile type. When the backup cast
            // succeeds, the radio match is cleared so each profile falls into one category only.
            SwiftElNetworkTransportSettingsModule wifiModule = dataGrid.SelectedItem as SwiftElNetworkTransportSettingsModule;
            SwiftElRadioTransportSettingsModule radioModule = dataGrid.SelectedItem as SwiftElRadioTransportSettingsModule;
            SwiftElRadioBkpTransportSettingsModule backupModule = dataGrid.SelectedItem as SwiftElRadioBkpTransportSettingsModule;
            if (backupModule != null) {
                radioModule = null;
            }


            // count up profiles of each type
            int wifiCount = 0;
            int radioCount = 0;
            int backupCount = 0;

            // Counts profiles per category with the same backup-over-radio rule. The check below
            // allows deleting a network or radio profile only while another one of that category
            // remains. A backup profile can be deleted even if it is the last one.
            foreach (var m in TransportSettingsCollection) {
                SwiftElNetworkTransportSettingsModule testWifi = m as SwiftElNetworkTransportSettingsModule;
                SwiftElRadioTransportSettingsModule testRadio = m as SwiftElRadioTransportSettingsModule;
                SwiftElRadioBkpTransportSettingsModule testBackup = m as SwiftElRadioBkpTransportSettingsModule;
                if (testBackup != null) {
                    testRadio = null;
                }
                if (testWifi != null) {
                    wifiCount++;
                }
                if (testRadio != null) {
                    radioCount++;
                }
                if (testBackup != null) {
                    backupCount++;
                }
            }

            // not allow delete last network or radio profile
            if ((wifiModule != null && wifiCount > 1) || (radioModule != null && radioCount > 1) || backupModule != null  ) {

                // test dependecies
                List<TimeLineDetails> allUsages = RuleHelper.FindProfileDependencies(m_cfg, module.Name);

                // A profile that RuleHelper finds in use cannot be deleted. The usages are shown
                // in a dialog and the deletion stops.
                if (allUsages != null && allUsages.Count > 0) {
                    var usageCntrl = new ScenarioUsageControl(allUsages, 1, Properties.Resources.txtCannotDeleteNetworkProfileDueUsingColon);
                    usageCntrl.ShowDialog(this, Properties.Resources.txtDeleteReportProfileTitle);
                    return;
                }

                // delete this profile
                if (!MessageBox.ShowMessage(string.Format(Properties.Resources.txtDeleteProfileNNN, module.Name), Properties.Resources.txtDeleteProfileTitle, EnumMsgIcons.Question, EnumMessageDialogMode.System, EnumMsgBtns.YesNo, this).Result.Value) {
                    // Answering No leaves the collection unchanged.
                    return;
                }
                TransportSettingsCollection.Remove(module);
                // now choose a new default profile
                if (isDefaultWiFi) {
                    // Runs only when the removed profile was the default. The loop keeps the last
                    // network profile and the last radio-typed profile still in the collection. A
                    // removed network default passes to that network profile, and a removed radio
                    // or backup default passes to that radio profile. If no candidate exists, no
                    // profile is left as default.
                    SwiftElNetworkTransportSettingsModule wifiModuleToMakeDefault = null;
                    SwiftElRadioTransportSettingsModule radioModuleToMakeDefault = null;
                    foreach (var m in TransportSettingsCollection) {
                        if (m is SwiftElNetworkTransportSettingsModule) {
                            wifiModuleToMakeDefault = m as SwiftElNetworkTransportSettingsModule;
                        }
                        if (m is SwiftElRadioTransportSettingsModule) {
                            radioModuleToMakeDefault = m as SwiftElRadioTransportSettingsModule;
                        }
                    }

                    if (wifiModule != null && wifiModuleToMakeDefault != null) {
                        wifiModuleToMakeDefault.IsDefault = true;
                    }
                    if (radioModule != null && radioModuleToMakeDefault != null) {
                        radioModuleToMakeDefault.IsDefault = true;
                    }
                    if (backupModule != null && radioModuleToMakeDefault != null) {
                        radioModuleToMakeDefault.IsDefault = true;
                    }
                }

                // Scrolls to the row found before the removal.
                DataGridHelper.ScrollTo(dataGrid, neighbour);
            }
            else {
                // Reached when the profile is the last of its network or radio category, and shows
                // the warning for that category.
                if (wifiModule != null) {
                    MessageBox.ShowMessage(Properties.Resources.CannotDeleteLastWiFiNetworkProfile, Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
                }
                else if (radioModule != null) {
                    MessageBox.ShowMessage(Properties.Resources.CannotDeleteLastRadioNetworkProfile, Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
                }
                else if (backupModule != null) {
                    MessageBox.ShowMessage(Properties.Resources.CannotDeleteLastRadioBackupProfile, Properties.Resources.txtSoftwareProductName, EnumMsgIcons.Warning, EnumMessageDialogMode.System, EnumMsgBtns.OK, this);
                }
            }
        }

        /// <summary>
        /// A double-click opens the edit dialog for the selected row. The result is not used here.
        /// </summary>
        private void dataGrid_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
            if (e.ClickCount == 2) {
                startEdit(dataGrid.SelectedItem as SwiftElTransportSettingsModule);
            }
        }

		/// <summary>
		/// If unchecking leaves no profile marked default, the selected profile is marked default
		/// again. This keeps at least one default while a row is selected.
		/// </summary>
		private void CheckBox_Unchecked(object sender, RoutedEventArgs e) {
			var selectedItem = dataGrid.SelectedItem as SwiftElTransportSettingsModule;
			bool anyChecked = false;
			if (selectedItem != null) {
				foreach (var event06TransportModule in TransportSettingsCollection) {
					if (event06TransportModule.IsDefault) {
						anyChecked = true;
					}
				}
				if (!anyChecked)
					selectedItem.IsDefault = true;
			}
		}
    }
}
