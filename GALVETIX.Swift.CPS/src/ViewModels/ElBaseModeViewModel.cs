/*
 * Holds the state of the base-mode configuration screen. This includes GPS report profiles in Gps,
 * the data-port choice in DataPortModels and the canLog flags, CAN-LOG entries in ItemsCanLog,
 * rules, and a root SwiftElConfiguration. The constructor gives that configuration a start handler
 * with default transport and report parameters. Commands bound from the view call methods that
 * either mark one profile or port as Default, or open a modal dialog (SeperateGPS, CanLogView) and
 * then keep or roll back its result. WriteCanLog and SelectDataPortSetting share one rule: CAN-LOG
 * is selectable only with at least two CAN-LOG entries. CreateMainViewModel creates the rules
 * model, the Rules list and the Default profile that GetSwiftElHandler depends on, while
 * ClearMainViewModel sets Rules back to null.
 */
using DevExpress.Xpf;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Settings;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GALVETIX.Swift.CPS.Rules;
using GALVETIX.Swift.CPS.Commands;
using GALVETIX.Swift.CPS.UIModels;
using GALVETIX.Swift.EL;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Models;
using GALVETIX.Swift.EL.Objects.Decorator.Models;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.Converters;
using GALVETIX.Swift.CPS.Views.ElBaseModeViews;
using System.Windows;
using System.Collections;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using System.Reflection;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.MessageBox;

namespace GALVETIX.Swift.CPS.ViewModels
{
    public partial class ElBaseModeViewModel : BusinessEntityBase
    {
        /// <summary>
        /// Each command field stays null until its property getter first runs; the getter then
        /// builds the RelayCommand once and returns that same instance afterwards.
        /// </summary>
        private ICommand _AddRulesCommand;
        private ICommand _AddWindowRuleCommand;
        private ICommand _AddDataPortCommand;
        private ICommand _SelectDataPortCommand;
        private ICommand _SelectItemGPSCommand;
        /// <summary>
        /// Root configuration built by the constructor with one start handler; GetConfig hands it
        /// out, the region getters read it, and Dispose drops it.
        /// </summary>
        private SwiftElConfiguration MyConfig;//Cau hinh goc
        /// <summary>
        /// Records the last data-port kind chosen: the None, RFID, CanLog and RawData setters write
        /// it when their flag turns on, and WriteCanLog overwrites it through Enum.TryParse.
        /// </summary>
        CanLogEnum canLog;
        public BeaconModel beacon;
        /// <summary>
        /// Starts true to match the constructor, which makes the "None" port the Default one.
        /// </summary>
        private bool none = true;
        bool rFID = false;
        bool canLog2 = false;
        bool rawData = false;
        /// <summary>
        /// Set by CreateMainViewModel or SetRulesModel and cleared by ClearMainViewModel;
        /// CheckRulesModel reports whether it is present.
        /// </summary>
        private MainViewModel2 mainViewModel;
        /// <summary>
        /// Only the two configuration references are dropped; collections, commands and the rules
        /// model stay as they are.
        /// </summary>
        public void Dispose()
        {
            FileNameAdvanced = null;
            MyConfig = null;
        }
        /// <summary>
        /// Cau hinh mo rong
        /// </summary>
        public SwiftElConfiguration FileNameAdvanced { get; set; }
        /// <summary>
        /// Cau hinh vung
        /// </summary>
        public ObservableCollection<SwiftElRegion> Regions = new ObservableCollection<SwiftElRegion>();
        /// <summary>
        /// Cau hinh GPS
        /// </summary>
        private ObservableCollection<ItemGPS> _Gps = new ObservableCollection<ItemGPS>();
        /// <summary>
        /// Replacing the whole collection raises PropertyChanged for Gps, so a bound list follows
        /// the new instance; adds and removes inside it are reported by ObservableCollection
        /// itself.
        /// </summary>
        public ObservableCollection<ItemGPS> Gps
        {
            get { return _Gps; }
            set { _Gps = value; RaisePropertyChanged("Gps"); }
        }
        /// <summary>
        /// Cau hinh DataPort
        /// </summary>
        public ObservableCollection<DataPortModel> DataPortModels { get; set; }
        public ObservableCollection<Data> DataPortCPS = new ObservableCollection<Data>();
        /// <summary>
        /// Cau hinh QueryModels
        /// </summary>
        public ObservableCollection<QueryModel> QueryModels { get; set; }
        /// <summary>
        /// CAN-LOG counts as usable only with at least two entries here; SelectDataPortSetting and
        /// WriteCanLog check that count, and AddDataPortSetting swaps in the dialog's collection.
        /// </summary>
        public ObservableCollection<ICanLogResult> ItemsCanLog = new ObservableCollection<ICanLogResult>();
        /// <summary>
        /// Cau hinh luat ActionRule
        /// </summary>
        public List<Rule> Rules = new List<Rule>();
        /// <summary>
        /// Turning the flag on records CanLogEnum.None in canLog; turning it off leaves canLog as
        /// it was, and this class does not clear the other three flags.
        /// </summary>
        public bool None
        {
            get { return none; }
            set
            {
                if (value != none)
                {
                    none = value;
                    if (none)
                    {
                        this.canLog = GALVETIX.Swift.CPS.Converters.CanLogEnum.None;
                    }
                    RaisePropertyChanged("None");
                }
            }
        }

        /// <summary>
        /// Same pattern as None: only the switch to true writes CanLogEnum.RFID into canLog.
        /// </summary>
        public bool RFID
        {
            get { return rFID; }
            set
            {
                if (value != rFID)
                {
                    rFID = value;
                    if (rFID)
                    {
                        this.canLog = GALVETIX.Swift.CPS.Converters.CanLogEnum.RFID;
                    }
                    RaisePropertyChanged("RFID");
                }
            }
        }

        /// <summary>
        /// Backed by canLog2, not by the canLog enum field; switching to true also stores
        /// CanLogEnum.CANLOG in canLog.
        /// </summary>
        public bool CanLog
        {
            get { return canLog2; }
            set
            {
                if (value != canLog2)
                {
                    canLog2 = value;
                    if (canLog2)
                    {
                        this.canLog = GALVETIX.Swift.CPS.Converters.CanLogEnum.CANLOG;
                    }
                    RaisePropertyChanged("CanLog");
                }
            }
        }

        /// <summary>
        /// Switching to true stores CanLogEnum.RawData in canLog; switching to false changes only
        /// the flag.
        /// </summary>
        public bool RawData
        {
            get { return rawData; }
            set
            {
                if (value != rawData)
                {
                    rawData = value;
                    if (rawData)
                    {
                        this.canLog = GALVETIX.Swift.CPS.Converters.CanLogEnum.RawData;
                    }
                    RaisePropertyChanged("RawData");
                }
            }
        }

        /// <summary>
        /// Marks the given profile as the single Default through SelectItemGPS; CanExecute is false
        /// for a null item.
        /// </summary>
        public ICommand SelectItemGPSCommand
        {
            get
            {
                if (_SelectItemGPSCommand == null)
                {
                    _SelectItemGPSCommand = new RelayCommand<ItemGPS>((p) => SelectItemGPS(p), (p) => SelectItemGPSCanExecute(p));
                }

                return _SelectItemGPSCommand;
            }
        }
        /// <summary>
        /// Opens the report-settings dialog for a profile and shares the non-null check with
        /// SelectItemGPSCommand.
        /// </summary>
        public ICommand AddWindowRuleCommand
        {
            get
            {
                if (_AddWindowRuleCommand == null)
                {
                    _AddWindowRuleCommand = new RelayCommand<ItemGPS>((p) => AddWindowRuleSetting(p), (p) => SelectItemGPSCanExecute(p));
                }

                return _AddWindowRuleCommand;
            }
        }

        /// <summary>
        /// Marks the chosen port Default through SelectDataPortSetting; enabled for any non-null
        /// port.
        /// </summary>
        public ICommand SelectDataPort
        {
            get
            {
                if (_SelectDataPortCommand == null)
                {
                    _SelectDataPortCommand = new RelayCommand<DataPortModel>((p) => SelectDataPortSetting(p), (p) => SelectDataPortCanExecute(p));
                }

                return _SelectDataPortCommand;
            }
        }

        private bool SelectItemGPSCanExecute(ItemGPS obj)
        {
            return obj != null;
        }

        private bool SelectDataPortCanExecute(DataPortModel obj)
        {
            return obj != null;
        }

        /// <summary>
        /// Opens the CAN-LOG entry dialog; AddDataPortCanExecute enables it only for the port named
        /// exactly "CAN-LOG".
        /// </summary>
        public ICommand AddDataPortCommand
        {
            get
            {
                if (_AddDataPortCommand == null)
                {
                    _AddDataPortCommand = new RelayCommand<DataPortModel>((p) => AddDataPortSetting(p), (p) => AddDataPortCanExecute(p));
                }

                return _AddDataPortCommand;
            }
        }

        private bool AddDataPortCanExecute(DataPortModel obj)
        {
            // The hyphenated name is required here, so "CANLOG" or any other port leaves the
            // command disabled.
            if (obj != null && obj.Name.Equals("CAN-LOG"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parameterless command that builds a new numbered profile and opens it for editing
        /// through AddRuleRules.
        /// </summary>
        public ICommand AddRulesCommand
        {
            get
            {
                if (_AddRulesCommand == null)
                {
                    _AddRulesCommand = new RelayCommand(() =>
                    {
                        AddRuleRules();
                    });
                }

                return _AddRulesCommand;
            }
        }
        /// <summary>
        /// Tạo REPORT SETTING
        /// </summary>
        /// <returns></returns>
        public SwiftElHandler GetSwiftElHandler()
        {
            // Needs a profile marked Default in Gps: FirstOrDefault otherwise returns null and
            // reading ReportParams throws. CreateMainViewModel supplies such a profile when Gps is
            // empty.
            SwiftElSetReportParams swiftElSetReportParams = Gps.FirstOrDefault(x => x.Default).ReportParams;
            SwiftElFuncSetTransportParams swiftElSetTransportParams = Gps.FirstOrDefault(x => x.Default).TransportParams;
            // The handler gets the Default profile's report parameters first and its transport
            // parameters second.
            SwiftElHandler swiftElHandler = new SwiftElHandler();
            swiftElHandler.SwiftFuns.Add(swiftElSetReportParams);
            swiftElHandler.SwiftFuns.Add(swiftElSetTransportParams);
            return swiftElHandler;
        }

        /// <summary>
        /// Builds a fresh profile with the standard transport and report values and hands it to
        /// AddWindowRuleSetting, which adds it to Gps only when the dialog ends with a Tag of true.
        /// </summary>
        void AddRuleRules()
        {
            List<int> numbers = new List<int>();
            // Substring(8) drops the eight letters of "Settings"; suffixes that do not parse as
            // int are ignored. Example: "Settings 2", "Settings 5" and "Settingsabc" give the
            // numbers 2 and 5.
            foreach (string number in Gps.Where(x => x.Name.StartsWith("Settings")).Select(u => u.Name.Substring(8).Trim()))
            {
                int result = 0;
                if (int.TryParse(number, out result))
                {
                    numbers.Add(result);
                };
            }
            // The name is one above the largest parsed number, so 2 and 5 give "Settings 6"; with
            // no parsed number it uses Gps.Count + 1, so a list holding only "Default" gives
            // "Settings 2".
            ItemGPS itemGPS = new ItemGPS()
            {
                TransportParams = new SwiftElFuncSetTransportParams()
                {
                    CAI = 0xD,
                    RadioID = 0xFADA,
                    Port = 0x1008,
                },
                ReportParams = new SwiftElSetReportParams()
                {

                    ReportSetting = new ReportSettings()
                    {
                        RetransmitCount = 3,
                        RetransmitDelay = 15,
                        TriggerFeature = TriggerFeature.MinDeltaPosForAddReport | TriggerFeature.AbovePositionReportPeriod,
                        MinDeltaPosForSave = 50,
                        PositionElements = PositionElements.GpsElement_2D,
                        MinDeltaPosForAddReport = 250,
                        MinDirectionDeltaForAddReport = 20,
                        IntervalForAdding = 6000,
                        ReportPeriod = 120,
                        MinDeltaPosForTransferReport = 1000
                    }
                },
                Name = numbers.Any() ? "Settings " + (numbers.Max() + 1).ToString() :
                        "Settings " + (Gps.Count + 1).ToString(),
            };
            AddWindowRuleSetting(itemGPS);
        }

        /// <summary>
        /// Selecting CAN-LOG is refused with a warning while fewer than two CAN-LOG entries exist;
        /// the Default flags stay unchanged then.
        /// </summary>
        void SelectDataPortSetting(DataPortModel param)
        {
            if (param != null && !string.IsNullOrEmpty(param.Name))
            {
                if ((param.Name.Equals("CAN-LOG") && ItemsCanLog.Count < 2) ||
                    (param.Name.Equals("CANLOG") && ItemsCanLog.Count < 2))
                {
                    MessageBox.MessageBox.Show(Resources.CanLog_CheckParames,
                       SwiftMessageBoxType.Warning, Resources.CanLog_Select,
                       SwiftMessageBoxButtons.OnlyOK, Application.Current.MainWindow);
                    return;
                }
                string name = param.Name;
                foreach (var obj in DataPortModels)
                {
                    // Hyphens are removed before comparing, so a name of "CANLOG" selects the
                    // "CAN-LOG" port; every other port has Default cleared. This path does not
                    // update canLog.
                    string value = String.Join("", obj.Name.Split('-'));
                    if (obj.Name.Equals(name) || value.Equals(name))
                    {
                        obj.Default = true;
                    }
                    else
                    {
                        obj.Default = false;
                    }
                }
            }
        }
        /// <summary>
        /// Only the "CAN-LOG" port opens a dialog; any other non-null port shows an error message,
        /// and null does nothing.
        /// </summary>
        void AddDataPortSetting(DataPortModel param)
        {
            if (param != null)
            {
                if (!string.IsNullOrEmpty(param.Name) && param.Name == "CAN-LOG")
                {
                    CanLogView canLogView = new CanLogView();
                    // The dialog is owned by the first open window whose title matches the fixed
                    // main-window title; with no match it has no owner.
                    foreach (Window w in Application.Current.Windows)
                    {
                        if (w.Title == "RalreNex Swift CPS")
                        {
                            canLogView.Owner = w;
                            break;
                        }
                    }
                    canLogView.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    double screenHeight = SystemParameters.WorkArea.Height;
                    double screenWidth = SystemParameters.WorkArea.Width;

                    // The dialog receives a new collection holding the current entries, so adding
                    // or removing there does not change ItemsCanLog until it is copied back below.
                    canLogView.ItemsCanLog = new ObservableCollection<ICanLogResult>(ItemsCanLog);

                    canLogView.Height = 640;
                    canLogView.Width = 924;
                    // Top and Left centre the dialog in the work area: on a 1920×1040 area the
                    // 924×640 dialog lands at Left 498 and Top 200.
                    canLogView.Top = (screenHeight - canLogView.Height) / 2;
                    canLogView.Left = (screenWidth - canLogView.Width) / 2;
                    canLogView.ShowDialog();
                    if (!canLogView.IsActive)
                    {
                        // With fewer than two entries, CAN-LOG cannot stay in use, so None is
                        // marked Default. All other entries are cleared here.
                        if (canLogView.ItemsCanLog.Count < 2)
                        {
                            foreach (var port in DataPortModels)
                            {
                                port.Default = false;
                            }
                            DataPortModels.FirstOrDefault(x => x.Name.Equals("None")).Default = true;
                        }
                        // ItemsCanLog is a plain field, so replacing it raises no property-change
                        // notification.
                        ItemsCanLog = canLogView.ItemsCanLog;
                    }
                }
                else
                {
                    MessageBox.MessageBox.Show(Resources.DataPort_ANyParam,
                       SwiftMessageBoxType.Error, Resources.Attention,
                       SwiftMessageBoxButtons.OnlyOK, Application.Current.MainWindow);
                }
            }
        }
        public void SelectItemGPS(ItemGPS param)
        {
            if (param != null && !string.IsNullOrEmpty(param.Name))
            {
                // First throws when no profile in Gps has this name. Other profiles have their
                // Default flag cleared here.
                ItemGPS selected = Gps.First(x => x.Name.Equals(param.Name));
                foreach (var item in Gps)
                {
                    item.Default = false;
                }
                // Set after the loop so the chosen profile ends up as the only Default.
                selected.Default = true;
            }
        }
        /// <summary>
        /// Opens SeperateGPS on the profile itself and keeps a snapshot in cloneItem so the edits
        /// can be rolled back. The dialog's Tag decides the outcome: a Tag that parses as true
        /// keeps the edits and adds a profile not yet in Gps. Any other Tag restores the snapshot
        /// into param.
        /// </summary>
        public void AddWindowRuleSetting(ItemGPS param)
        {
            if (param != null && !string.IsNullOrEmpty(param.Name))
            {
                ItemGPS cloneItem = new ItemGPS();
                cloneItem.ReportParams = new SwiftElSetReportParams();
                cloneItem.ReportParams.ReportSetting = new ReportSettings();
                cloneItem.TransportParams = new SwiftElFuncSetTransportParams();
                string name = param.Name;

                if (param.ReportParams != null && param.TransportParams != null)
                {
                    // The snapshot is copied only for a profile already in Gps; for a new one,
                    // cloneItem keeps freshly constructed report and transport values. Reflection
                    // copies every public writable instance property.
                    if (Gps.Any(x => x.Name == param.Name))
                    {
                        #region Fill data
                        foreach (var item in cloneItem.ReportParams.ReportSetting.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                        {
                            if (item.CanWrite)
                            {
                                item.SetValue(cloneItem.ReportParams.ReportSetting, item.GetValue(param.ReportParams.ReportSetting));
                            }
                        }

                        foreach (var item in param.TransportParams.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                        {
                            if (item.CanWrite)
                            {
                                item.SetValue(cloneItem.TransportParams, item.GetValue(param.TransportParams));
                            }
                        }
                        #endregion
                    }
                    // cloneItem.Name keeps the name from before editing, so a rollback also
                    // restores it.
                    cloneItem.Name = name;
                }

                SeperateGPS windowsAddSettingGPS = new SeperateGPS();
                // Unlike the CAN-LOG dialog, this loop does not stop at the first match, so the
                // last window with the main title becomes the owner.
                foreach (Window w in Application.Current.Windows)
                {
                    if (w.Title == "RalreNex Swift CPS")
                    {
                        windowsAddSettingGPS.Owner = w;
                    }
                }
                windowsAddSettingGPS.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                double screenHeight = SystemParameters.WorkArea.Height;
                double screenWidth = SystemParameters.WorkArea.Width;

                windowsAddSettingGPS.Height = 690;
                windowsAddSettingGPS.Width = 810;
                windowsAddSettingGPS.Title = Resources.ReportSettings;
                windowsAddSettingGPS.Top = (screenHeight - windowsAddSettingGPS.Height) / 2;
                windowsAddSettingGPS.Left = (screenWidth - windowsAddSettingGPS.Width) / 2;
                // Model is param itself, not the snapshot, so the dialog edits the live profile.
                windowsAddSettingGPS.Model = param;
                // Tag starts as the dialog's Name with spaces removed and is read back after the
                // dialog closes.
                windowsAddSettingGPS.Tag = windowsAddSettingGPS.Name.Replace(" ", "");
                windowsAddSettingGPS.ShowDialog();
                if (windowsAddSettingGPS.IsActive)
                {
                    windowsAddSettingGPS.Close();
                }
                if (windowsAddSettingGPS.Tag != null)
                {
                    bool isCancel = false;
                    // isCancel stays false when TryParse fails, so only the text "True", in any
                    // letter case, leads to the branch that keeps the edits.
                    bool.TryParse(windowsAddSettingGPS.Tag.ToString(), out isCancel);
                    if (!isCancel)
                    {
                        #region Fill data
                        // Rollback writes back these ten report fields one by one, then all
                        // writable transport properties by reflection, then the old name.
                        param.ReportParams.ReportSetting.IntervalForAdding = cloneItem.ReportParams.ReportSetting.IntervalForAdding;
                        param.ReportParams.ReportSetting.MinDeltaPosForAddReport = cloneItem.ReportParams.ReportSetting.MinDeltaPosForAddReport;
                        param.ReportParams.ReportSetting.MinDeltaPosForSave = cloneItem.ReportParams.ReportSetting.MinDeltaPosForSave;
                        param.ReportParams.ReportSetting.MinDeltaPosForTransferReport = cloneItem.ReportParams.ReportSetting.MinDeltaPosForTransferReport;
                        param.ReportParams.ReportSetting.MinDirectionDeltaForAddReport = cloneItem.ReportParams.ReportSetting.MinDirectionDeltaForAddReport;
                        param.ReportParams.ReportSetting.PositionElements = cloneItem.ReportParams.ReportSetting.PositionElements;
                        param.ReportParams.ReportSetting.ReportPeriod = cloneItem.ReportParams.ReportSetting.ReportPeriod;
                        param.ReportParams.ReportSetting.RetransmitCount = cloneItem.ReportParams.ReportSetting.RetransmitCount;
                        param.ReportParams.ReportSetting.RetransmitDelay = cloneItem.ReportParams.ReportSetting.RetransmitDelay;
                        param.ReportParams.ReportSetting.TriggerFeature = cloneItem.ReportParams.ReportSetting.TriggerFeature;
                        foreach (var item in cloneItem.TransportParams.GetType().GetProperties())
                        {
                            if (item.CanWrite)
                            {
                                item.SetValue(param.TransportParams, item.GetValue(cloneItem.TransportParams));
                            }
                        }
                        param.Name = cloneItem.Name;
                        #endregion
                    }
                    else
                    {
                        // Adds the edited profile when no profile of that name exists yet; an
                        // existing profile is already in Gps and keeps its changes in place.
                        if (Gps.Where(x => x.Name == param.Name).Count() == 0)
                        {
                            Gps.Add(param);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the root configuration with one start handler. The handler carries the standard
        /// transport values and report settings whose TriggerFeature is the enum default, unlike
        /// the two-flag value used for profiles. The constructor then adds one open query and the
        /// four data ports, with None as Default.
        /// </summary>
        public ElBaseModeViewModel()
        {
            // Assigned through the property, so PropertyChanged fires during construction.
            Gps = new ObservableCollection<ItemGPS>();
            MyConfig = new SwiftElConfiguration();
            SwiftElStartEventHandlersCollection startHandlers = MyConfig.SwiftStartHandlers;
            SwiftElHandler handler = new SwiftElHandler();
            handler.SwiftFuns.Add(new SwiftElFuncSetTransportParams()
            {
                CAI = 0xD,
                RadioID = 0xFADA,
                Port = 0x1008,
            });
            handler.SwiftFuns.Add(new SwiftElSetReportParams()
            {
                ReportSetting = new ReportSettings()
                {
                    RetransmitCount = 3,
                    RetransmitDelay = 15,
                    TriggerFeature = default(TriggerFeature),
                    MinDeltaPosForSave = 50,
                    PositionElements = PositionElements.GpsElement_2D,
                    MinDeltaPosForAddReport = 250,
                    MinDirectionDeltaForAddReport = 20,
                    IntervalForAdding = 6000,
                    ReportPeriod = 120,
                    MinDeltaPosForTransferReport = 1000
                }
            });
            startHandlers.Add(handler);
            QueryModels = new ObservableCollection<QueryModel>();
            QueryModels.Add(new QueryModel() { Name = Resources.QueryOpen, Default = true });
            DataPortModels = new ObservableCollection<DataPortModel>();
            DataPortModels.Add(new DataPortModel() { Name = "None", Default = true });
            DataPortModels.Add(new DataPortModel() { Name = "RFID", Default = false });
            DataPortModels.Add(new DataPortModel() { Name = "CAN-LOG", Default = false });
            DataPortModels.Add(new DataPortModel() { Name = "RawData", Default = false });
        }

        /// <summary>
        /// Runs the setup for each port marked Default. Only CanLogInvoke's result reaches the
        /// return value; RFID and RawData do not affect it, so with None selected, or no port
        /// Default, the result is true.
        /// </summary>
        public bool CreateGPSSetting(SwiftElConfiguration myConfig)
        {
            bool check = true;
            foreach (var obj in DataPortModels)
            {
                if (obj.Default)
                {
                    if (obj.Name == "CAN-LOG")
                    {
                        check = CanLogInvoke(myConfig);
                    }
                    if (obj.Name == "RFID")
                    {
                        RFIDInvoke(myConfig);
                    }
                    if (obj.Name == "RawData")
                    {
                        RawDataInvoke(myConfig);
                    }
                }
            }
            return check;
        }
        /// <summary>
        /// Removes hyphens, parses the rest as CanLogEnum into canLog, and then marks the matching
        /// port Default. Example: "CAN-LOG" becomes "CANLOG" and parses; with two or more CAN-LOG
        /// entries the "CAN-LOG" port becomes the only Default.
        /// </summary>
        public void WriteCanLog(string data)
        {
            string value = "";
            String[] substrings = data.Split('-');
            bool convert = false;
            if (substrings.Length != 0)
            {
                foreach (var substring in substrings)
                {
                    value += substring;
                }
            }
            if (!string.IsNullOrEmpty(value))
            {
                // Enum.TryParse writes canLog even on failure, leaving it at the enum's default
                // value.
                convert = Enum.TryParse(value, out canLog);
            }
            else
            {
                // Reached when nothing but hyphens remains, such as for an empty string; that
                // parse fails, so no port changes.
                convert = Enum.TryParse(data, out canLog);
            }
            if (!string.IsNullOrEmpty(data) & convert)
            {
                // With fewer than two CAN-LOG entries the request falls back to None as the only
                // Default port, while canLog keeps the parsed CAN-LOG value.
                if ((data.Equals("CAN-LOG") && ItemsCanLog.Count < 2) ||
                    (data.Equals("CANLOG") && ItemsCanLog.Count < 2))
                {
                    foreach (var port in DataPortModels)
                    {
                        port.Default = false;
                    }
                    DataPortModels.FirstOrDefault(x => x.Name.Equals("None")).Default = true;
                    return;
                }
                foreach (var obj in DataPortModels)
                {
                    string value2 = String.Join("", obj.Name.Split('-'));

                    // Ports match by exact name or by name without hyphens, so both "CAN-LOG" and
                    // "CANLOG" select the "CAN-LOG" port.
                    if (obj.Name == data || value2.Equals(data))
                    {
                        obj.Default = true;
                    }
                    else
                    {
                        obj.Default = false;
                    }
                }
            }
        }

        public SwiftElConfiguration GetConfig()
        {
            return MyConfig;
        }
        /// <summary>
        /// Drops the rules model and sets Rules to null; CreateMainViewModel has to run before
        /// GetGPSForActions reads Rules again.
        /// </summary>
        public void ClearMainViewModel()
        {
            mainViewModel = null;
            Rules = null;
        }
        /// <summary>
        /// Builds a new rules model and an empty Rules list only when none is set, so existing
        /// rules survive repeated calls. It also seeds Gps with a profile named "Default", marked
        /// Default, when Gps is empty.
        /// </summary>
        public void CreateMainViewModel()
        {
            if (mainViewModel == null)
            {
                mainViewModel = new MainViewModel2();
                Rules = new List<Rule>();
            }
            if (!Gps.Any())
            {
                var item = new ItemGPS();
                item.TransportParams = new SwiftElFuncSetTransportParams()
                {
                    CAI = 0xD,
                    RadioID = 0xFADA,
                    Port = 0x1008,
                };
                item.Name = "Default";
                item.Default = true;
                item.ReportParams = new SwiftElSetReportParams()
                {
                    ReportSetting = new ReportSettings()
                    {
                        RetransmitCount = 3,
                        RetransmitDelay = 15,
                        TriggerFeature = TriggerFeature.MinDeltaPosForAddReport | TriggerFeature.AbovePositionReportPeriod,
                        MinDeltaPosForSave = 50,
                        PositionElements = PositionElements.GpsElement_2D,
                        MinDeltaPosForAddReport = 250,
                        MinDirectionDeltaForAddReport = 20,
                        IntervalForAdding = 6000,
                        ReportPeriod = 120,
                        MinDeltaPosForTransferReport = 1000
                    }
                };
                Gps.Add(item);
            }

        }
        /// <summary>
        /// Installs an external rules model but leaves Rules unchanged; a null argument is refused
        /// with false.
        /// </summary>
        public bool SetRulesModel(MainViewModel2 main)
        {
            if (main != null)
            {
                mainViewModel = main;
                return true;
            }
            return false;
        }

        public bool CheckRulesModel()
        {
            if (mainViewModel != null)
            {
                return true;
            }
            return false;
        }

        public MainViewModel2 GetRulesModel()
        {
            return mainViewModel;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when the configuration or its Regions is missing.
        /// The cast runs lazily as the result is enumerated.
        /// </summary>
        public IEnumerable<SwiftElRegion> GetNamesRegionsOfConfig()
        {
            if (MyConfig != null && MyConfig.Regions != null)
            {
                return MyConfig.Regions.Select(x => (SwiftElRegion)x);
            }
            return null;
        }

        /// <summary>
        /// Returns null when MyConfig or MyConfig.Regions is null; otherwise returns RadialRegions
        /// as is.
        /// </summary>
        public IEnumerable<SwiftElRadialRegion> GetNamesRadialRegionsOfConfig()
        {
            if (MyConfig != null && MyConfig.Regions != null)
            {
                return MyConfig.RadialRegions;
            }
            return null;
        }
        /// <summary>
        /// Tạo mảng danh sách luật tên rules list
        /// </summary>
        /// <returns></returns>
        public String[] GetGPSForActions()
        {
            // Only rules with at least one DecoratorGPSAction take part, so array positions do not
            // line up with positions in Rules.
            List<Rule> rulesFiltes = Rules.Where(x => x.ActionList.Any(u => u is DecoratorGPSAction)).ToList();
            if (rulesFiltes.Any())
            {
                string[] ruleNames = new string[rulesFiltes.Count()];

                for (int i = 0; i < rulesFiltes.Count(); i++)
                {
                    // Each entry is the rule name followed by its GPS profile names, all separated
                    // by semicolons: a rule "R1" with GPS actions for "Default" and "Settings 2"
                    // yields "R1;Default;Settings 2".
                    string gpsNames = string.Join(";", rulesFiltes[i].ActionList.Where(x => x is DecoratorGPSAction).Select(y => ((DecoratorGPSAction)y).GPS.Name));

                    ruleNames[i] = rulesFiltes[i].Name + ";" + gpsNames;
                }

                return ruleNames;
            }

            // No matching rule yields null rather than an empty array.
            return null;
        }
    }
}
