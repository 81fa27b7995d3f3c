/*
 * Edits the GPS report settings and transport settings of one ItemGPS in a dialog window.
 * Assigning Model runs OnCheckItems, which copies the model's name and settings into the text
 * boxes and check boxes, records the report settings in the static MyReportSetting, and sets
 * GPSTrigger. A change of GPSTrigger runs OnCheckTriger, which enables or disables the value
 * boxes. After loading, each text, check and combo handler writes its control's value straight
 * into the model, with 0xFFFF, 360 or 0 standing for an unticked setting. The OK and cancel
 * buttons close the window with Tag set to true or false, and OK first requires a non-empty event
 * name.
 */
namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    #region

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GALVETIX.Swift.CPS.Properties;
    using GALVETIX.Swift.CPS.Properties.Bindings;
    using GALVETIX.Swift.CPS.Rules.Models;
    using GALVETIX.Swift.EL.Enums;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Objects.Decorator;
    using GALVETIX.Swift.EL.Settings;
    using ReportSettings = GALVETIX.Swift.EL.Settings.ReportSettings;
    using GALVETIX.Swift.MessageBox;
    using Binding = System.Windows.Data.Binding;
    using DataFormats = System.Windows.DataFormats;
    using MessageBox = GALVETIX.Swift.MessageBox.MessageBox;

    #endregion

    /// <summary>
    ///     Interaction logic for SeperateGPS.xaml
    /// </summary>
    public partial class SeperateGPS : Window
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Контрукторе класса <see cref="SeperateGPS" />
        /// </summary>
        public SeperateGPS()
        {
            this.InitializeComponent();
            // FindResource throws when the key is missing, so the null test only covers a resource
            // under this key that is not a Style.
            var style = this.FindResource("MainWindowStyleUnderWindow") as Style;
            if (style !=
                null)
            {
                this.Style =
                    style;
            }

            // The three combo items show text taken from triggerTexts. AddSpeedDuration2_OnChecked
            // compares the selected text against the same triggerTexts strings, so labels and matching
            // stay in step.
            this.noSendBinding.SetBinding(
                this.triggerTexts,
                EnumConverterModel
                    .FirstEnumItemProperty);
            this.sendBinding.SetBinding(
                this.triggerTexts,
                EnumConverterModel
                    .SecondEnumItemProperty);
            this.sendRevertBinding.SetBinding(
                this.triggerTexts,
                EnumConverterModel
                    .ThirdEnumItemProperty);
            // This equals the registered default, so WPF raises no change here and OnCheckTriger
            // does not run. The boxes keep the enabled states InitializeComponent gave them until
            // a different trigger is set.
            this.GPSTrigger =
                TriggerFeature.AbovePositionReportPeriod |
                TriggerFeature.PositionChange;
        }

        #endregion

        #region public

        #region Static Fields

        /// <summary>
        ///     Свойство определяет состояние окна выбора триггера
        /// </summary>
        public static readonly DependencyProperty
            GPSTriggerProperty =
                DependencyProperty.Register(
                    "GPSTrigger",
                    typeof(TriggerFeature),
                    typeof(SeperateGPS),
                    new FrameworkPropertyMetadata(
                        TriggerFeature.AbovePositionReportPeriod |
                        TriggerFeature.PositionChange,
                        OnCheckTriger));

        /// <summary>
        /// One instance shared by every SeperateGPS window. OnCheckItems overwrites it with the
        /// loaded report settings, and each Unchecked handler reads one field before its model
        /// write and writes it back afterwards.
        /// </summary>
        private static readonly ReportSettings
            MyReportSetting =
                new ReportSettings();

        /// <summary>
        /// Static, so it is shared by every window. OnCheckItems points it at the loaded model's
        /// TransportParams each time a model that has them is assigned.
        /// </summary>
        private static SwiftElFuncSetTransportParams
            MySwiftElFuncSetTransportParams =
                new SwiftElFuncSetTransportParams();

        /// <summary>
        /// Проперти отвечает за применения изменений к модели
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register(
                "Model",
                typeof(ItemGPS),
                typeof(SeperateGPS),
                new FrameworkPropertyMetadata(
                    new ItemGPS(),
                    OnCheckItems));

        #endregion

        #region public

        /// <summary>
        ///     Задает состояние окна выбора триггера
        /// </summary>
        public TriggerFeature GPSTrigger
        {
            get
            {
                return
                    (TriggerFeature)
                    this.GetValue(
                        GPSTriggerProperty);
            }
            // Setting a value that differs from the current one invokes OnCheckTriger, which
            // updates the enabled states of the value boxes. Setting an equal value invokes
            // nothing.
            set
            {
                this.SetValue(
                    GPSTriggerProperty,
                    value);
            }
        }

        /// <summary>
        ///     Проперти отвечает за модель
        /// </summary>
        public ItemGPS Model
        {
            get
            {
                return (ItemGPS)this.GetValue(ModelProperty);
            }
            // Setting a new model invokes OnCheckItems, which fills the controls. The metadata
            // default ItemGPS is a single object created once for the type, so every window whose
            // Model is never set shares it, and OnCheckItems never runs for it.
            set
            {
                this.SetValue(ModelProperty, value);
            }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Keeps the enabled state of seven value boxes and their check boxes in step with the
        /// trigger. MIXEDDATA_REPORT_STOPPED disables them all. Any other trigger enables each
        /// value box only if its check box is ticked. SaveGPSDistance and SaveGPSDistanceSelect are
        /// not part of this group and are never changed here.
        /// </summary>
        private static void OnCheckTriger(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var window = d as SeperateGPS;
            if (e.NewValue != null)
            {
                if (e.OldValue !=
                    null)
                {
                    if (e.OldValue !=
                        e.NewValue)
                    {
                        // Compared by exact value, so a flag combination that holds
                        // MIXEDDATA_REPORT_STOPPED together with other bits goes to the else
                        // branch.
                        if ((TriggerFeature
                                 )
                             e.NewValue
                         ==
                         TriggerFeature.MIXEDDATA_REPORT_STOPPED)
                        {
                            window
                                .AddReportEveryM
                                .IsEnabled =
                                false;
                            window
                                .AddMinDirectionAngle
                                .IsEnabled =
                                false;
                            window
                                .AddReportEveryS
                                .IsEnabled =
                                false;
                            window
                                .PassDistance
                                .IsEnabled =
                                false;
                            window
                                .ReportPeriod
                                .IsEnabled =
                                false;
                            window
                                .NumberRetries
                                .IsEnabled =
                                false;
                            window
                                .RetryDelay
                                .IsEnabled =
                                false;

                            // The check boxes are disabled too, so the user cannot tick one and
                            // re-enable its value box while this trigger is selected.
                            window.AddReportEveryMCheck.IsEnabled = false;
                            window.AddMinDirectionAngleCheck.IsEnabled = false;
                            window.AddReportEverySCheck.IsEnabled = false;
                            window.PassDistanceCheck.IsEnabled = false;
                            window.ReportPeriodCheck.IsEnabled = false;
                            window.NumberRetriesCheck.IsEnabled = false;
                            window.RetryDelayCheck.IsEnabled = false;
                        }
                        else
                        {
                            // IsChecked is a nullable bool. Comparing it with true leaves the
                            // value box disabled when the check box is unticked or indeterminate.
                            window
                                .AddReportEveryM
                                .IsEnabled =
                                window
                                    .AddReportEveryMCheck
                                    .IsChecked ==
                                true;
                            window
                                .AddMinDirectionAngle
                                .IsEnabled =
                                window
                                    .AddMinDirectionAngleCheck
                                    .IsChecked ==
                                true;
                            window
                                .AddReportEveryS
                                .IsEnabled =
                                window
                                    .AddReportEverySCheck
                                    .IsChecked ==
                                true;
                            window
                                .PassDistance
                                .IsEnabled =
                                window
                                    .PassDistanceCheck
                                    .IsChecked ==
                                true;
                            window
                                .ReportPeriod
                                .IsEnabled =
                                window
                                    .ReportPeriodCheck
                                    .IsChecked ==
                                true;
                            window
                                .NumberRetries
                                .IsEnabled =
                                window
                                    .NumberRetriesCheck
                                    .IsChecked ==
                                true;
                            window
                                .RetryDelay
                                .IsEnabled =
                                window
                                    .RetryDelayCheck
                                    .IsChecked ==
                                true;

                            // The check boxes are re-enabled so each setting can be toggled again
                            // once another trigger is chosen.
                            window.AddReportEveryMCheck.IsEnabled = true;
                            window.AddMinDirectionAngleCheck.IsEnabled = true;
                            window.AddReportEverySCheck.IsEnabled = true;
                            window.PassDistanceCheck.IsEnabled = true;
                            window.ReportPeriodCheck.IsEnabled = true;
                            window.NumberRetriesCheck.IsEnabled = true;
                            window.RetryDelayCheck.IsEnabled = true;
                        }
                    }
                }
                else
                {
                    // This branch sets only the value boxes. Unlike the branch above, it ignores
                    // the check box states and leaves the check boxes' own enabled state as it
                    // was.
                    if ((TriggerFeature)
                        e.NewValue
                    ==
                    TriggerFeature.MIXEDDATA_REPORT_STOPPED)
                    {
                        window
                            .AddReportEveryM
                            .IsEnabled =
                            false;
                        window
                            .AddMinDirectionAngle
                            .IsEnabled =
                            false;
                        window
                            .AddReportEveryS
                            .IsEnabled =
                            false;
                        window
                            .PassDistance
                            .IsEnabled =
                            false;
                        window
                            .ReportPeriod
                            .IsEnabled =
                            false;
                        window
                            .NumberRetries
                            .IsEnabled =
                            false;
                        window
                            .RetryDelay
                            .IsEnabled =
                            false;
                    }
                    else
                    {
                        window
                            .AddReportEveryM
                            .IsEnabled =
                            true;
                        window
                            .AddMinDirectionAngle
                            .IsEnabled =
                            true;
                        window
                            .AddReportEveryS
                            .IsEnabled =
                            true;
                        window
                            .PassDistance
                            .IsEnabled =
                            true;
                        window
                            .ReportPeriod
                            .IsEnabled =
                            true;
                        window
                            .NumberRetries
                            .IsEnabled =
                            true;
                        window
                            .RetryDelay
                            .IsEnabled =
                            true;
                    }
                }
            }
        }

        /// <summary>
        /// Loads a newly assigned model into the controls. For each report setting, a sentinel
        /// unticks the matching check box: 0 for retries, 360 for the angle and 0xFFFF for the
        /// rest. Any other value is shown as text, and the check box is left as it was. After that
        /// the method sets GPSTrigger, copies the report settings into MyReportSetting and shows
        /// the transport values.
        /// </summary>
        private static void OnCheckItems(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            var window = d as SeperateGPS;
            var model = e.NewValue as ItemGPS;
            // A null model, or a d that is not this window, changes nothing, so the controls keep
            // their previous contents.
            if (model !=
                null && window!=null)
            {
                window
                    .EventName
                    .Text =
                    model
                        .Name;

                if (model.ReportParams !=
                    null)
                {
                    var item =
                        model
                            .ReportParams;

                    // Zero is the value NumberRetriesCheck_OnUnchecked writes, so it loads back as
                    // an unticked box. In that case the text box keeps its previous text.
                    if (item.ReportSetting.RetransmitCount ==
                        0)
                    {
                        window
                            .NumberRetriesCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .NumberRetries
                            .Text =
                            item.ReportSetting.RetransmitCount
                                .ToString();
                    }

                    // 0xFFFF (65535) is the value RetryDelayCheck_OnUnchecked writes, so it loads
                    // back as an unticked box.
                    if (item.ReportSetting.RetransmitDelay ==
                        0xFFFF)
                    {
                        window
                            .RetryDelayCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .RetryDelay
                            .Text =
                            item.ReportSetting.RetransmitDelay
                            .ToString
                            ();
                    }

                    // The save distance follows the same rule. SaveGPSDistanceSelect_OnUnchecked
                    // stores 0xFFFF, and that value unticks SaveGPSDistanceSelect here.
                    if (item.ReportSetting.MinDeltaPosForSave ==
                        0xFFFF)
                    {
                        window
                            .SaveGPSDistanceSelect
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .SaveGPSDistance
                            .Text =
                            Convert
                                .ToInt32(
                                    item.ReportSetting.MinDeltaPosForSave)
                                .ToString();
                    }

                    // The box is ticked only for GpsElementSpeedDirect. Any other PositionElements
                    // value, GpsElement_2D included, leaves it unticked.
                    window
                        .AddSpeedDuration
                        .IsChecked =
                        (
                            item.ReportSetting.PositionElements ==
                            PositionElements.GpsElementSpeedDirect
                        );

                    // 0xFFFF here matches AddReportEveryMCheck_OnUnchecked. Any other value, for
                    // example 250, shows as the text "250".
                    if (item.ReportSetting.MinDeltaPosForAddReport ==
                        0xFFFF)
                    {
                        window
                            .AddReportEveryMCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .AddReportEveryM
                            .Text =
                            Convert
                                .ToInt32(
                                    item.ReportSetting.
                                         MinDeltaPosForAddReport)
                                .ToString();
                    }

                    // The direction angle uses 360 rather than 0xFFFF as its off value, matching
                    // AddMinDirectionAngleCheck_OnUnchecked. A stored 14, for example, loads as
                    // the text "14".
                    if (item.ReportSetting.MinDirectionDeltaForAddReport ==
                        360)
                    {
                        window
                            .AddMinDirectionAngleCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .AddMinDirectionAngle
                            .Text =
                            Convert
                                .ToInt32(
                                    item.
                                        ReportSetting
                                        .
                                        MinDirectionDeltaForAddReport)
                                .ToString();
                    }

                    // 0xFFFF matches AddReportEverySCheck_OnUnchecked. A stored 6000, for example,
                    // loads as "6000".
                    if (item.ReportSetting.IntervalForAdding ==
                        0xFFFF)
                    {
                        window
                            .AddReportEverySCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .AddReportEveryS
                            .Text =
                            Convert
                                .ToInt32(
                                    item.ReportSetting.IntervalForAdding)
                                .ToString();
                    }

                    // 0xFFFF matches ReportPeriodCheck_OnUnchecked. A stored 120, for example,
                    // loads as "120".
                    if (item.ReportSetting.ReportPeriod ==
                               0xFFFF)
                    {
                        window
                            .ReportPeriodCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .ReportPeriod
                            .Text =
                            Convert
                                .ToInt32(
                                    item.ReportSetting.ReportPeriod)
                                .ToString();
                    }

                    // 0xFFFF matches PassDistanceCheck_OnUnchecked. A stored 1000, for example,
                    // loads as "1000".
                    if (item.ReportSetting.MinDeltaPosForTransferReport ==
                        0xFFFF)
                    {
                        window
                            .PassDistanceCheck
                            .IsChecked =
                            false;
                    }
                    else
                    {
                        window
                            .PassDistance
                            .Text =
                            Convert
                                .ToInt32(
                                    item.ReportSetting.
                                         MinDeltaPosForTransferReport)
                                .ToString();
                    }

                    // This runs after the check boxes are set, so when the trigger differs,
                    // OnCheckTriger enables value boxes from the states just loaded. If the
                    // trigger equals the current GPSTrigger, no callback runs and the enabled
                    // states stay as they were.
                    window
                        .GPSTrigger =
                        item.ReportSetting.
                             TriggerFeature;
                    // Copies each loaded report value into the shared MyReportSetting. The
                    // Unchecked handlers read these fields before they write a sentinel into the
                    // model and write them back afterwards.
                    MyReportSetting.IntervalForAdding = item.ReportSetting.IntervalForAdding;
                    MyReportSetting.MinDeltaPosForAddReport =
                        item.ReportSetting.MinDeltaPosForAddReport;
                    MyReportSetting.MinDeltaPosForSave =
                        item.ReportSetting.MinDeltaPosForSave;
                    MyReportSetting.MinDeltaPosForTransferReport =
                        item.ReportSetting.MinDeltaPosForTransferReport;
                    MyReportSetting.MinDirectionDeltaForAddReport =
                        item.ReportSetting.MinDirectionDeltaForAddReport;
                    MyReportSetting.PositionElements =
                        item.ReportSetting.PositionElements;
                    MyReportSetting.ReportPeriod = item.ReportSetting.ReportPeriod;
                    MyReportSetting.RetransmitCount =
                        item.ReportSetting.RetransmitCount;
                    MyReportSetting.RetransmitDelay =
                        item.ReportSetting.RetransmitDelay;
                    MyReportSetting.TriggerFeature = item.ReportSetting.TriggerFeature;
                }

                // The transport values have no sentinel. Each one is shown as a decimal number
                // whenever TransportParams is present.
                if (model.TransportParams !=
                    null)
                {
                    var item =
                        model
                            .TransportParams;
                    window.NetworkRadio.Text = ((int)item.CAI).ToString();
                    window.TargetRadio.Text = Convert.ToInt32(item.RadioID).ToString();
                    window.Port.Text = ((int)item.Port).ToString();
                    // Stores a reference to the model's transport object in the shared static
                    // field.
                    MySwiftElFuncSetTransportParams = item;
                }
            }
        }

        /// <summary>
        /// These supply the trigger item texts. triggerTexts is also the source the combo selection is
        /// matched against.
        /// </summary>
        private EnumConverterModel triggerTexts = new EnumConverterModel();
        private GPSNoSend noSendBinding = new GPSNoSend();
        private GPSSend sendBinding = new GPSSend();
        private GPSSendRevert sendRevertBinding = new GPSSendRevert();
        private int result;
        #endregion

        #region handlers

        /// <summary>
        /// Writes the retries box into RetransmitCount. Only text that Int32.TryParse accepts
        /// reaches the model, so an empty or non-numeric box leaves the model unchanged. The parsed
        /// number goes through the shared result field.
        /// </summary>
        private void TextBoxBase_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    // No range test comes before the byte cast, so a parsed value outside 0 to 255
                    // is not turned away here.
                    this.Model.ReportParams.ReportSetting.RetransmitCount =
                        (byte)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the retry delay box into RetransmitDelay. Text that does not parse leaves the
        /// model unchanged.
        /// </summary>
        private void TextBoxBase1_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.RetransmitDelay =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the network box into CAI and accepts only 1 to 126 or 225 to 239. For example,
        /// "100" is stored. "127" or "0" is replaced by the current CAI text, which raises
        /// TextChanged again when that text differs from what was typed.
        /// </summary>
        private void TextBoxBase2_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.TransportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    if ((this.result > 0 &&
                         this.result <=
                         126) ||
                        (this.result >= 225 &&
                         this.result <=
                         239))
                    {
                        this.Model.TransportParams.CAI =
                            (Byte)this.result;
                    }
                    else
                    {
                        window.Text =
                            this.Model.TransportParams.CAI.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the target radio box into RadioID. Text that does not parse leaves the model
        /// unchanged.
        /// </summary>
        private void TextBoxBase3_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.TransportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.TransportParams.RadioID =
                        (UInt32)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the port box into Port. Text that does not parse leaves the model unchanged.
        /// </summary>
        private void TextBoxBase4_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.TransportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.TransportParams.Port =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Ticked maps to GpsElementSpeedDirect and unticked to GpsElement_2D. IsChecked.Value
        /// throws when the box is indeterminate, so the box must hold true or false here.
        /// </summary>
        private void AddSpeedDuration_OnChecked(object sender, RoutedEventArgs e)
        {
            var window =
                sender as CheckBox;
            if (window != null && this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.PositionElements =
                    window.IsChecked.Value
                        ? PositionElements.GpsElementSpeedDirect
                        : PositionElements.GpsElement_2D;
            }
        }
        /// <summary>
        /// Uses the same mapping as the Checked handler. It saves MyReportSetting.PositionElements
        /// before the model write and restores it afterwards, so the shared copy ends with the
        /// value it had before.
        /// </summary>
        private void AddSpeedDuration_OnUnchecked(object sender, RoutedEventArgs e)
        {
            var window =
                sender as CheckBox;
            if (window != null && this.Model.ReportParams != null)
            {
                var backup =
                    MyReportSetting.PositionElements;
                this.Model.ReportParams.ReportSetting.PositionElements =
                    window.IsChecked.Value
                        ? PositionElements.GpsElementSpeedDirect
                        : PositionElements.GpsElement_2D;
                MyReportSetting.PositionElements = backup;
            }
        }
        /// <summary>
        /// Writes the box into MinDeltaPosForAddReport when it parses. Cleared or non-numeric text
        /// leaves the model as it was.
        /// </summary>
        private void TextBoxBase5_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.MinDeltaPosForAddReport =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the box into MinDirectionDeltaForAddReport when it parses. Typing 360 gives the
        /// same value that the unticked state stores.
        /// </summary>
        private void TextBoxBase6_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.MinDirectionDeltaForAddReport =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the box into IntervalForAdding when it parses. Typing 65535 gives the same value
        /// as the unticked sentinel.
        /// </summary>
        private void TextBoxBase7_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.
                        IntervalForAdding =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the box into MinDeltaPosForTransferReport when it parses. Text that does not
        /// parse leaves the model unchanged.
        /// </summary>
        private void TextBoxBase8_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.
                        MinDeltaPosForTransferReport =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the box into ReportPeriod when it parses. Text that does not parse leaves the
        /// model unchanged.
        /// </summary>
        private void TextBoxBase9_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (this.Model.ReportParams != null && Int32.TryParse(window.Text, out this.result))
                {
                    this.Model.ReportParams.ReportSetting.
                        ReportPeriod =
                        (UInt16)this.result;
                }
            }
        }

        /// <summary>
        /// Writes the save distance box into MinDeltaPosForSave, but only for values above 15.
        /// </summary>
        private void TextBoxBase10_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var window =
                sender as TextBox;
            if (window != null)
            {
                if (Int32.TryParse(window.Text, out this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        // For example, typing "150" passes through "1" and "15", which are both
                        // ignored, before 150 is written. SaveGPSDistanceSelect_OnChecked has no
                        // such lower bound.
                        if (this.result > 15)
                        {
                            this.Model.ReportParams.ReportSetting.
                                MinDeltaPosForSave =
                                (UInt16)this.result;
                        }
                    }
                }
            }
        }

        #region AddSpeedDuration2_OnChecked

        /// <summary>
        /// Maps the selected combo text to a trigger. Setting GPSTrigger invokes OnCheckTriger when
        /// the trigger changes, which updates the value boxes before the trigger is copied into the
        /// model below.
        /// </summary>
        private void AddSpeedDuration2_OnChecked(object sender, RoutedEventArgs e)
        {
            var window =
                sender as ComboBox;

            if (window != null)
            {
                if (window.SelectedValue != null)
                {
                    // For a ComboBoxItem, ToString returns the type name, a colon and the content,
                    // for example "System.Windows.Controls.ComboBoxItem: <text>". The part after
                    // the colon is what gets compared with the triggerTexts strings.
                    var str = window.SelectedValue.ToString();
                    if (!string.IsNullOrEmpty(str))
                    {
                        // Split keeps only the text between the first and second colon. A label
                        // that itself holds a colon, for example "ComboBoxItem: A: B", therefore
                        // compares as "A". Without a colon, the whole string is compared.
                        if (str.Contains(":"))
                            str = str.Split(':')[1].Trim();

                        // The first label selects MIXEDDATA_REPORT_STOPPED, which makes
                        // OnCheckTriger disable every value box and check box in its group.
                        if (str == this.triggerTexts.FirstEnumItem)
                        {
                            this.GPSTrigger = TriggerFeature.MIXEDDATA_REPORT_STOPPED;
                        }
                        else if (str == this.triggerTexts.SecondEnumItem)
                        {
                            // The second label selects the same combination that the constructor
                            // and the property default use.
                            this.GPSTrigger = TriggerFeature.AbovePositionReportPeriod |
                                              TriggerFeature.PositionChange;
                        }
                        else if (str == this.triggerTexts.ThirdEnumItem)
                        {
                            // The third label selects AbovePositionReportPeriod alone, without
                            // PositionChange.
                            this.GPSTrigger = TriggerFeature.AbovePositionReportPeriod;
                        }

                        // The trigger is written to the model even when nothing matched, so a
                        // model with report settings always ends equal to GPSTrigger.
                        if (this.Model.ReportParams != null)
                            this.Model.ReportParams.ReportSetting.TriggerFeature =
                                this.GPSTrigger;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The cancel path sets Tag to false. Values the other handlers already wrote into Model
        /// stay there, because nothing is rolled back.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.Tag =
                false;
            this.Close();
        }

        /// <summary>
        /// Only the event name is validated. When it is empty, the window stays open with a red
        /// two-pixel border, which EventName_OnTextChanged resets once text is typed.
        /// </summary>
        private void ButtonOK_OnClick(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(
                this.EventName
                .Text))
            {
                this.EventName
                .BorderThickness =
                    new Thickness(
                        2,
                        2,
                        2,
                        2);
                this.EventName
                .BorderBrush =
                    Brushes.Red;
                MessageBox.Show(
                    Properties.Resources
                        .CanNotSave,
                    SwiftMessageBoxType
                        .Error,
                    Properties.Resources
                        .Attention,
                    SwiftMessageBoxButtons.OnlyOK);
            }
            else
            {
                // Tag set to true marks a confirmed close, as opposed to false from the cancel
                // button.
                this.Tag =
                    true;
                this.Close();
            }
        }

        /// <summary>
        /// Enables the save distance box. An empty box gets "50", and this branch writes nothing to
        /// the model. Otherwise numeric text goes to MinDeltaPosForSave. Unlike the other Checked
        /// handlers, the empty test here does not also require ReportParams.
        /// </summary>
        private void SaveGPSDistanceSelect_OnChecked(object sender, RoutedEventArgs e)
        {
            this.SaveGPSDistance
            .IsEnabled =
                true;

            if (string.IsNullOrEmpty(
                this.SaveGPSDistance
                .Text))
            {
                this.SaveGPSDistance
                .Text =
                    "50";
            }
            else
            {
                if (Int32.TryParse(
                    this
                        .
                        SaveGPSDistance
                        .
                        Text,
                    out
                    this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.MinDeltaPosForSave =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the box and writes the 0xFFFF sentinel, which OnCheckItems loads back as an
        /// unticked box.
        /// </summary>
        private void SaveGPSDistanceSelect_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.SaveGPSDistance
            .IsEnabled =
                false;
            // The shared copy is read before the model write and restored after it, so
            // MyReportSetting.MinDeltaPosForSave ends with the value it had before.
            var backup =
                MyReportSetting.MinDeltaPosForSave;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.MinDeltaPosForSave =
                    0xFFFF;
            }
            MyReportSetting.MinDeltaPosForSave = backup;
        }

        /// <summary>
        /// Disables the box and stores 0xFFFF in MinDeltaPosForAddReport. The shared copy is saved
        /// before the write and restored after it.
        /// </summary>
        private void AddReportEveryMCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.AddReportEveryM.IsEnabled =
                false;
            var backup =
                MyReportSetting.MinDeltaPosForAddReport;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.MinDeltaPosForAddReport =
                    0xFFFF;
            }
            MyReportSetting.MinDeltaPosForAddReport = backup;
        }

        /// <summary>
        /// With an empty box and report params present, this fills in "250" and writes nothing to
        /// the model in that branch. Otherwise numeric text is written. If ReportParams is null, an
        /// empty box falls to the else branch, where parsing fails and nothing changes.
        /// </summary>
        private void AddReportEveryMCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.AddReportEveryM
                .IsEnabled =
                true;
            if (string.IsNullOrEmpty(this.AddReportEveryM.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.AddReportEveryM.Text =
                    "250";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            AddReportEveryM
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.MinDeltaPosForAddReport =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the angle box and stores 360, the angle's off value, which OnCheckItems loads
        /// back as an unticked box. The shared copy is saved before the write and restored after
        /// it.
        /// </summary>
        private void AddMinDirectionAngleCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.AddMinDirectionAngle.IsEnabled =
                false;
            var backup =
                MyReportSetting.MinDirectionDeltaForAddReport;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.MinDirectionDeltaForAddReport =
                    360;
            }
            MyReportSetting.MinDirectionDeltaForAddReport = backup;
        }

        /// <summary>
        /// Follows the same pattern as the other Checked handlers. An empty box gets "14" with no
        /// model write in that branch, and otherwise numeric text goes to
        /// MinDirectionDeltaForAddReport.
        /// </summary>
        private void AddMinDirectionAngleCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.AddMinDirectionAngle.IsEnabled =
                true;
            if (string.IsNullOrEmpty(this.AddMinDirectionAngle.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.AddMinDirectionAngle.Text =
                    "14";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            AddMinDirectionAngle
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.MinDirectionDeltaForAddReport =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// An empty box gets "6000" with no model write in that branch. Otherwise numeric text goes
        /// to IntervalForAdding.
        /// </summary>
        private void AddReportEverySCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.AddReportEveryS.IsEnabled =
                true;
            if (string.IsNullOrEmpty(this.AddReportEveryS.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.AddReportEveryS.Text =
                    "6000";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            AddReportEveryS
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.IntervalForAdding =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the box and stores 0xFFFF in IntervalForAdding. The shared copy is saved before
        /// the write and restored after it.
        /// </summary>
        private void AddReportEverySCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.AddReportEveryS.IsEnabled =
                false;
            var backup =
                MyReportSetting.IntervalForAdding;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.IntervalForAdding =
                    0xFFFF;
            }
            MyReportSetting.IntervalForAdding = backup;
        }

        /// <summary>
        /// Disables the box and stores 0xFFFF in MinDeltaPosForTransferReport. The shared copy is
        /// saved before the write and restored after it.
        /// </summary>
        private void PassDistanceCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.PassDistance.IsEnabled =
                false;
            var backup =
                MyReportSetting.MinDeltaPosForTransferReport;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.MinDeltaPosForTransferReport =
                    0xFFFF;
            }
            MyReportSetting.MinDeltaPosForTransferReport = backup;
        }

        /// <summary>
        /// An empty box gets "1000" with no model write in that branch. Otherwise numeric text goes
        /// to MinDeltaPosForTransferReport.
        /// </summary>
        private void PassDistanceCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.PassDistance.IsEnabled =
                true;
            if (string.IsNullOrEmpty(this.PassDistance.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.PassDistance.Text =
                    "1000";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            PassDistance
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.MinDeltaPosForTransferReport =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the box and stores 0xFFFF in ReportPeriod. The shared copy is saved before the
        /// write and restored after it.
        /// </summary>
        private void ReportPeriodCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.ReportPeriod.IsEnabled =
                false;
            var backup =
                MyReportSetting.ReportPeriod;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.ReportPeriod =
                    0xFFFF;
            }
            MyReportSetting.ReportPeriod = backup;
        }

        /// <summary>
        /// An empty box gets "120" with no model write in that branch. Otherwise numeric text goes
        /// to ReportPeriod.
        /// </summary>
        private void ReportPeriodCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.ReportPeriod.IsEnabled =
                true;

            if (string.IsNullOrEmpty(this.ReportPeriod.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.ReportPeriod.Text =
                    "120";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            ReportPeriod
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.ReportPeriod =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other settings, retries are switched off with 0, the value OnCheckItems loads
        /// back as an unticked box. The shared copy is saved before the write and restored after
        /// it.
        /// </summary>
        private void NumberRetriesCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.NumberRetries.IsEnabled =
                false;
            var backup =
                MyReportSetting.RetransmitCount;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.RetransmitCount =
                    0;
            }
            MyReportSetting.RetransmitCount = backup;
        }

        /// <summary>
        /// An empty box gets "3" with no model write in that branch. Otherwise numeric text goes to
        /// RetransmitCount with the same unguarded byte cast.
        /// </summary>
        private void NumberRetriesCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.NumberRetries.IsEnabled =
                true;

            if (string.IsNullOrEmpty(this.NumberRetries.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.NumberRetries.Text =
                    "3";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            NumberRetries
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.RetransmitCount =
                            (byte)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Disables the box and stores 0xFFFF in RetransmitDelay. The shared copy is saved before
        /// the write and restored after it.
        /// </summary>
        private void RetryDelayCheck_OnUnchecked(object sender, RoutedEventArgs e)
        {
            this.RetryDelay.IsEnabled =
                false;
            var backup =
                MyReportSetting.RetransmitDelay;
            if (this.Model.ReportParams != null)
            {
                this.Model.ReportParams.ReportSetting.RetransmitDelay =
                    0xFFFF;
            }
            MyReportSetting.RetransmitDelay = backup;
        }

        /// <summary>
        /// An empty box gets "10" with no model write in that branch. Otherwise numeric text goes
        /// to RetransmitDelay.
        /// </summary>
        private void RetryDelayCheck_OnChecked(object sender, RoutedEventArgs e)
        {
            this.RetryDelay.IsEnabled =
                true;
            if (string.IsNullOrEmpty(this.RetryDelay.Text)
                &&
                this.Model.ReportParams != null)
            {
                this.RetryDelay.Text =
                    "10";
            }
            else
            {
                if (
                    Int32.TryParse(
                        this
                            .
                            RetryDelay
                            .
                            Text,
                        out
                        this.result))
                {
                    if (this.Model.ReportParams != null)
                    {
                        this.Model.ReportParams.ReportSetting.RetransmitDelay =
                            (UInt16)this.result;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the error border that ButtonOK_OnClick sets, once the name is no longer empty.
        /// </summary>
        private void EventName_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(EventName.Text))
            {
                // Only a red border is reset, to thickness 1 with a transparent brush. A border
                // with any other brush is left alone.
                if (EventName.BorderBrush != null && EventName.BorderBrush.Equals(Brushes.Red ))
                {
                    EventName.BorderThickness = new Thickness(1, 1, 1, 1);
                    EventName.BorderBrush = Brushes.Transparent;
                }
            }
        }
        #endregion
    }
}
