/*
 * Code-behind for a WPF view that edits a list of GPS report settings (ItemGPS) shown in a data
 * grid bound to the view model's Gps collection. Each entry in the UsedGps strings has the form
 * "action;name;name…". These entries mark which settings are in use and by which actions, both
 * when UsedGps changes and once on load. Checkbox and button handlers keep exactly one setting
 * flagged Default and block deleting the last setting or one still in use. A pop-up list of using
 * actions writes the chosen one into OpenRule and then raises the bubbling OpenUsedRule event so
 * an ancestor can open that rule.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.CPS.Rules.Models;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.CPS.Properties.Bindings;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Settings;
using GALVETIX.Swift.MessageBox;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    using ReportSettings = GALVETIX.Swift.EL.Settings.ReportSettings;

    /// <summary>
    /// Interaction logic for GPS.xaml
    /// </summary>
    public partial class GPS 
    {
        #region Properties

        /// <summary>
        /// The metadata default and the constructor both set the same pair of trigger flags.
        /// </summary>
        public static readonly DependencyProperty GPSTriggerProperty = DependencyProperty.Register("GPSTrigger", typeof(TriggerFeature),
           typeof(GPS), new FrameworkPropertyMetadata(TriggerFeature.AbovePositionReportPeriod | TriggerFeature.MinDeltaPosForAddReport));

        public TriggerFeature GPSTrigger
        {
            get { return (TriggerFeature)GetValue(GPSTriggerProperty); }
            set { SetValue(GPSTriggerProperty, value); }
        }

        public ObservableCollection<ItemGPS> ItemsGps
        {
            get { return (ObservableCollection<ItemGPS>)GetValue(ItemsGpsProperty); }
            set { SetValue(ItemsGpsProperty, value); }
        }
        

        public string[] UsedGps
        {
            get { return (string[])GetValue(UsedGpsProperty); }
            set { SetValue(UsedGpsProperty, value); }
        }

        public ObservableCollection<string> DeletedGPS
        {
            get { return (ObservableCollection<string>)GetValue(DeletedGPSProperty); }
            set { SetValue(DeletedGPSProperty, value); }
        }

        public string OpenRule
        {
            get { return (string)GetValue(OpenRuleProperty); }
            set { SetValue(OpenRuleProperty, value); }
        }

        /// <summary>
        /// The changed callback only runs when a value is set; WPF does not call it for this
        /// metadata default, so the empty-collection branch needs an explicit assignment.
        /// </summary>
        public static readonly DependencyProperty ItemsGpsProperty = DependencyProperty.Register(
            "ItemsGps", typeof(ObservableCollection<ItemGPS>), typeof(GPS), new FrameworkPropertyMetadata(new ObservableCollection<ItemGPS>(), OnCheckItems));

        /// <summary>
        /// The strings here drive the Use and UseActions flags of the items in ItemsGps.
        /// </summary>
        public static readonly DependencyProperty UsedGpsProperty = DependencyProperty.Register(
          "UsedGps", typeof(string[]), typeof(GPS), new FrameworkPropertyMetadata(null, OnCheckItemsUsed));

        public static readonly DependencyProperty DeletedGPSProperty = DependencyProperty.Register(
            "DeletedGPS", typeof(ObservableCollection<string>), typeof(GPS), new FrameworkPropertyMetadata());

        public static readonly DependencyProperty OpenRuleProperty = DependencyProperty.Register(
            "OpenRule", typeof(string), typeof(GPS), new FrameworkPropertyMetadata(string.Empty));


        /// <summary>
        /// Rebuilds usage from scratch: every item is first reset, then re-marked from the new
        /// strings. For example, {"Alarm;Default;Fleet"} marks the items named Default and Fleet as
        /// used and gives each the action "Alarm". A null or empty array leaves every item unused.
        /// </summary>
        private static void OnCheckItemsUsed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gps = d as GPS;
            if (gps == null) return; ;
            if (e.NewValue == e.OldValue) return;
            var newVal = e.NewValue as string[];
            if (newVal == null || newVal.Length == 0)
            {
                foreach (var item in gps.ItemsGps)
                {
                    item.Use = false;
                    item.UseActions.Clear();
                }
                return;
            }

            foreach (var item in gps.ItemsGps)
            {
                item.Use = false;
                item.UseActions.Clear();
            }

            for (var i = 0; i < newVal.Length; i++)
            {
                // The first field is the action name and each later field is an item name, so j
                // starts at 1.
                var val = newVal[i].Split(';');
                if (val.Length == 0) continue;
                for (int j = 1; j < val.Length; j++)
                {
                    // Items are matched by Name, so every item sharing a listed name is not
                    // covered; only the first match is marked.
                    var item = gps.ItemsGps.Where(x => x.Name == val[j]).FirstOrDefault();
                    if (item != null)
                    {
                        item.Use = true;
                        // Keeps UseActions free of duplicates when one action lists the same item
                        // twice or appears in several strings.
                        if (!item.UseActions.Any(X => X == val[0]))
                          item.UseActions.Add(val[0]);
                    }
                }
            }
        }


        /// <summary>
        /// A single item is forced to be Default and becomes the grid's source. A null or empty
        /// collection instead gets one default setting built from fixed values, which is added to
        /// the view model's Gps rather than to the new collection. With two or more items nothing
        /// happens here.
        /// </summary>
        private static void OnCheckItems(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var gps = d as GPS;

            var val = e.NewValue as ObservableCollection<ItemGPS>;
            if (val != null && val.Count > 0)
            {
                if (val.Count == 1)
                {
                    val.Last().Default = true;
                    if (gps != null)
                        gps.dataGrid.ItemsSource = val;
                }
            }
            else
            {
                if (gps != null)
                {
                    var item = new ItemGPS
                    {
                        TransportParams = new SwiftElFuncSetTransportParams
                        {
                            CAI = 13,
                            RadioID = (uint)64250,
                            Port = 4104
                        },
                        Name = "Default",
                        Default = true,
                        ReportParams = new SwiftElSetReportParams()
                        {

                            ReportSetting = new ReportSettings()
                            {
                                RetransmitCount = 3,
                                RetransmitDelay = 15,
                                TriggerFeature = TriggerFeature.MinDeltaPosForAddReport | TriggerFeature.AbovePositionReportPeriod,
                                MinDeltaPosForSave = 50,
                                PositionElements =  PositionElements.GpsElement_2D,
                                MinDeltaPosForAddReport = 250,
                                MinDirectionDeltaForAddReport =  20,
                                IntervalForAdding = 6000,
                                ReportPeriod = 120,
                                MinDeltaPosForTransferReport = 1000
                            }

                        }

                    };
                    // If the DataContext is not an ElBaseModeViewModel, the built item is
                    // discarded.
                    var m = gps.DataContext as ElBaseModeViewModel;
                    m?.Gps.Add(item);

                }
            }
        }

        #endregion

        /// <summary>
        /// Supplies enum texts; each of the three binding objects below is attached to one of its
        /// three enum-item properties in the constructor.
        /// </summary>
        private readonly EnumConverterModel _triggerTexts = new EnumConverterModel();
        private readonly GPSNoSend _noSendBinding = new GPSNoSend();
        private readonly GPSSend _sendBinding = new GPSSend();
        private readonly GPSSendRevert _sendRevertBinding = new GPSSendRevert();
        /// <summary>
        /// The used-rules pop-up list that is currently shown, or null; it lets a new pop-up
        /// replace the old one.
        /// </summary>
        private ListBox _usedRulesList;

        public GPS()
        {
            InitializeComponent();
            _noSendBinding.SetBinding(_triggerTexts, EnumConverterModel.FirstEnumItemProperty);
            _sendBinding.SetBinding(_triggerTexts, EnumConverterModel.SecondEnumItemProperty);
            _sendRevertBinding.SetBinding(_triggerTexts, EnumConverterModel.ThirdEnumItemProperty);
            GPSTrigger = TriggerFeature.MinDeltaPosForAddReport | TriggerFeature.AbovePositionReportPeriod;
            // The work that needs the view model is deferred to Loaded, because the DataContext is
            // not yet known in the constructor.
            Loaded += GPS_Loaded;
        }

        private void GPS_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing first makes the handler run only on the first load.
            Loaded -= GPS_Loaded;
            if (DataContext is ElBaseModeViewModel m)
            {
               
                dataGrid.DataContext = m;
                // The grid is bound to the view model's Gps, while the usage marking below walks
                // ItemsGps.
                dataGrid.ItemsSource = m.Gps;

                // Unlike OnCheckItemsUsed, this path does not reset items first, so it only adds
                // marks on top of any marks already there.
                if (UsedGps != null)
                {
                    for (int i = 0; i < UsedGps.Length; i++)
                    {
                        var value = UsedGps[i].Split(';');
                        if (value.Length == 0) continue;
                        for (int j = 1; j < value.Length; j++)
                        {
                            var item = ItemsGps.Where(x => x.Name == value[j]).FirstOrDefault();
                            if (item != null)
                            {
                                item.Use = true;
                                if (!item.UseActions.Any(X => X == value[0]))
                                    item.UseActions.Add(value[0]);
                            }

                        }
                    }
                }else
                {
                    foreach (var g in ItemsGps)
                    {
                        // Items with no UseActions list are skipped, so Clear is never called on
                        // null.
                        if (g.UseActions == null) continue;
                        g.Use = false;
                        g.UseActions.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// Handles checking a Default box. It clears Default on every item whose Name differs from
        /// the checked one, which leaves a single default unless names repeat.
        /// </summary>
        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            CheckBox tb = sender as CheckBox;
            if (DataContext is ElBaseModeViewModel vm)
            {
                var item = tb.DataContext as ItemGPS;
                if (item != null)
                {
                    foreach (var g in ItemsGps)
                    {
                        if (g.Name != item.Name)
                        {
                            g.Default = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles deletion. Deleting is refused when only one setting remains or when the setting
        /// is used by any action. After a removal a default is restored. For example, with A
        /// (default), B and C, deleting A leaves B and C with no default, so C becomes the default.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            Button tb = sender as Button;
            if (tb != null)
            {
                if (DataContext is ElBaseModeViewModel m)
                {
                    if (m.Gps.Count == 1)
                    {
                        var dynRes = new DeleteGPSLast();
                        // The binding fills dataGrid.Tag with the message text that is shown next.
                        dynRes.SetBinding(dataGrid, TagProperty);


                        MessageBox.MessageBox.Show(dataGrid.Tag.ToString(),
                            SwiftMessageBoxType.Error,
                            Properties.Resources.DeletionNotAllowed,
                            SwiftMessageBoxButtons.OnlyOK);
                        return;
                    }

                    var item = tb.DataContext as ItemGPS;
                    if (item != null)
                    {
                        var res = new DeleteGPS();
                        // This binding fills the view's own Tag, which is read for the label when
                        // the item is not in use.
                        res.SetBinding(this, TagProperty);
                        var label = item.Use ? Properties.Resources.ReportSetting_Delete + Environment.NewLine +
                                               string.Join(", ", item.UseActions) : Tag.ToString();

                        if (item.Use)
                        {
                            MessageBox.MessageBox.Show(label,
                                SwiftMessageBoxType.Error,
                                Properties.Resources.DeleteReportSettings,
                                SwiftMessageBoxButtons.OnlyOK, Application.Current.MainWindow);
                            return;
                        }

                        m.Gps.Remove(item);

                        // With one item left it must be the default, whatever its previous state.
                        if (m.Gps.Count == 1)
                        {
                            var f = m.Gps.FirstOrDefault();
                            if (f != null)
                                f.Default = true;
                        }
                        else
                        {
                            if (!m.Gps.Any(x => x.Default))
                            {
                                m.Gps.Last().Default = true;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Makes Default impossible to clear entirely. Unchecking the only default, or the only
        /// item, sets the flag back on the same item.
        /// </summary>
        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            CheckBox tb = sender as CheckBox;
            if (DataContext is ElBaseModeViewModel m)
            {
                var item = tb.DataContext as ItemGPS;
                if (item != null)
                {
                    if (m.Gps.Where(x => x.Default).Count() == 0)
                    {
                        item.Default = true;
                    }
            
                    if (m.Gps.Count == 1)
                    {
                        item.Default = true;
                    }

                }
            }
        }


        /// <summary>
        /// Bubbling event raised after a rule is picked from the used-rules list; handlers read
        /// OpenRule for its name.
        /// </summary>
        public event RoutedEventHandler OpenUsedRule
        {
            add { AddHandler(OpenUsedRuleEvent, value); }
            remove { RemoveHandler(OpenUsedRuleEvent, value); }
        }

        public static readonly RoutedEvent OpenUsedRuleEvent = EventManager.RegisterRoutedEvent("OpenUsedRule",
            RoutingStrategy.Bubble, typeof(EventHandler), typeof(GPS));

        /// <summary>
        /// Shows the actions that use the clicked setting as a selectable list on top of the view.
        /// </summary>
        private void UsedRules_Click(object sender, RoutedEventArgs e)
        {
            Button tb = sender as Button;
            if (tb != null)
            {
                var item = tb.DataContext as ItemGPS;
                if (item != null)
                {
                    var res = new ListBox()
                    {
                        ItemsSource = item.UseActions,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center
                    };
                    res.SelectionChanged += List_SelectionChanged;
                    // The list spans all four rows of RootMain, so it covers the whole view. Any
                    // earlier list is removed before a new one is added.
                    Grid.SetRowSpan(res, 4);

                    // The old list's handler is detached before removal, so a replaced list cannot
                    // raise OpenUsedRule later.
                    if (_usedRulesList != null)
                    {
                        _usedRulesList.SelectionChanged -= List_SelectionChanged;
                        RootMain.Children.Remove(_usedRulesList);
                    }
                    _usedRulesList = res;
                    RootMain.Children.Add(res);
                }
            }
        }

        /// <summary>
        /// Selecting an action closes the pop-up and raises OpenUsedRule. A selection that becomes
        /// null does nothing.
        /// </summary>
        private void List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var l = sender as ListBox;
            if (l != null && l.SelectedValue!=null)
            {
                // OpenRule is set before the event is raised so that handlers already see the
                // chosen action.
                OpenRule = l.SelectedValue.ToString();
                l.SelectionChanged -= List_SelectionChanged;
                RootMain.Children.Remove(l);
                if (_usedRulesList == l) _usedRulesList = null;
                RaiseRoutedEvent(OpenUsedRuleEvent);
            }
        }
        private void RaiseRoutedEvent(RoutedEvent routedEvent)
        {
            RoutedEventArgs newEventArgs = new RoutedEventArgs(routedEvent, this);
            RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// Re-checks the box at once, so the user cannot clear Use; it changes only through
        /// UsedGps.
        /// </summary>
        private void Use_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBox tb = sender as CheckBox;
            if (tb != null)
            {
                tb.IsChecked = true;
            }
        }

        /// <summary>
        /// Passes the grid's current selection to the view model to open its rule settings.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var item = dataGrid.SelectedItem ;
            ((ElBaseModeViewModel)DataContext).AddWindowRuleSetting((ItemGPS)item);
        }
    }
}
