/*
 * A WPF dialog control that edits one report-settings module. On load it copies the module's name
 * and numeric settings into check-box and number-field pairs, and on OK it validates the name,
 * writes the values back and closes the window. Each optional setting uses a sentinel: 0xffff (360
 * for the direction delta) means "off" and clears its check box, while any other value checks the
 * box and shows the number. Focus is returned to the first field whenever the cancel button loses
 * focus or the name field asks for it. Closing with Escape is blocked while the name is being
 * edited.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.NumericControl;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Reports{
    public partial class ReportSettingsControl : INotifyPropertyChanged{
        /// <summary>
        /// Stays false unless OK passes validation and the settings are saved; cancel sets it back
        /// to false.
        /// </summary>
        bool m_dialogResult = false;

        readonly SwiftElReportSettingsModule m_repSettings;

        readonly SwiftElModulesCollection m_modules;

        TriggerFeature m_enumSendReportMode;

        /// <summary>
        /// Re-entrancy guard: while the change notification is being raised, a nested set of the
        /// property still stores the value but raises no second event. The finally block restores
        /// the guard even if a handler throws.
        /// </summary>
        bool m_allowOnPropertyChanged_EnumSendReportMode = true;

        public ReportSettingsControl(){
            InitializeComponent();

            Loaded += ReportSettingsControl_Loaded;
            }

        /// <summary>
        /// Chains to the parameterless constructor so the XAML and the Loaded hook exist first; the
        /// fields are set before Loaded can fire, so the handler sees them.
        /// </summary>
        public ReportSettingsControl(SwiftElReportSettingsModule repSettings, SwiftElModulesCollection modules) : this() {
            m_repSettings = repSettings;
            m_modules = modules;
            }


        public TriggerFeature EnumSendReportMode{
            get {return m_enumSendReportMode;}
            set{
                try{
                m_enumSendReportMode = value;
                if (m_allowOnPropertyChanged_EnumSendReportMode) {
                    m_allowOnPropertyChanged_EnumSendReportMode = false;
                    onPropertyChanged("EnumSendReportMode");
                    }
                    }
                finally {
                    m_allowOnPropertyChanged_EnumSendReportMode = true;
                    }
                }
            }


        public bool DialogResult{
            get {return this.m_dialogResult;}
            set {this.m_dialogResult = value;}
            }


        void ReportSettingsControl_Loaded(object sender, RoutedEventArgs e){
            // Unsubscribes at once, so reading the settings and wiring the handlers happen only
            // once even if the control is loaded again.
            Loaded -= ReportSettingsControl_Loaded;

            readSettings();

            settingsName.NeedFocusOnFirstNextField += SettingsName_NeedFocusOnFirstNextField;
            cancelBtn.LostFocus += CancelBtn_LostFocus;

            settingsName.EditStarted += SettingsName_EditStarted;
            settingsName.EditStopped += SettingsName_EditStopped;

            setFocusOnFirstElement();

            // A module with no name yet opens with the name field already in edit mode.
            if (string.IsNullOrEmpty(m_repSettings.Name))
                settingsName.StartEdit();
            }

        void CancelBtn_LostFocus(object sender, RoutedEventArgs e){
            setFocusOnFirstElement();
            }

        void SettingsName_NeedFocusOnFirstNextField(object sender, EventArgs e){
            setFocusOnFirstElement();
            }

        void setFocusOnFirstElement() {
               // Waits briefly on a pool thread, then posts the focus change at Background
               // priority, so it runs after the dispatcher's more urgent pending work. Any
               // exception from scheduling is swallowed.
               ThreadPool.QueueUserWorkItem(b => {
                try {
                    Thread.Sleep(10);
                    Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => {
                        useMinDeltaPosForAddReport.Focus();
                        }));
                    }
                catch { }});
            }

        void readSettings(){
            if (m_repSettings != null) {
                settingsName.Text = m_repSettings.Name;
                setCheckBoxAndValue(m_repSettings.Settings.MinDeltaPosForAddReport, useMinDeltaPosForAddReport, minDeltaPosForAddReport);
                // The direction delta uses 360 as its "off" value instead of 0xffff.
                setCheckBoxAndValue(m_repSettings.Settings.MinDirectionDeltaForAddReport, useMinDirectionDeltaForAddReport, minDirectionDeltaForAddReport, 360);
                setCheckBoxAndValue(m_repSettings.Settings.IntervalForAdding, useIntervalForAdding, intervalForAdding);

                EnumSendReportMode = m_repSettings.Settings.TriggerFeature;

                setCheckBoxAndValue(m_repSettings.Settings.MinDeltaPosForTransferReport, useMinDeltaPosForTransferReport, minDeltaPosForTransferReport);

                setCheckBoxAndValue(m_repSettings.Settings.ReportPeriod, useReportPeriod, reportPeriod);

                setCheckBoxAndValue(m_repSettings.Settings.RetransmitCount, useRetransmitCount, retransmitCount);

                setCheckBoxAndValue(m_repSettings.Settings.RetransmitDelay, useRetransmitDelay, retransmitDelay);

                // Any version above 6 checks the box; on save only 7 or 6 is written, so a stored
                // 9 comes back as 7.
                useSyncTimeRalrenexServer.IsChecked = m_repSettings.Settings.ReportVersion > 6;
                }
            }

        static void setCheckBoxAndValue(uint value, CheckBox checkBox, NumericIntControl valueControl){
            setCheckBoxAndValue(value, checkBox, valueControl, 0xffff);
            }

        static void setCheckBoxAndValue(uint value, CheckBox checkBox, NumericIntControl valueControl, int maxValue){
            // When the value equals the sentinel, the box is cleared and the number field keeps
            // whatever it already showed; for example, 65535 with the default sentinel gives an
            // unchecked box.
            if (value == maxValue)
                checkBox.IsChecked = false;
            else {
                checkBox.IsChecked = true;
                valueControl.ValueInt = value;
                }
            }

        static ushort getValue(CheckBox use, NumericIntControl value){
            return getValue(use, value, 0xffff);
            }

        static ushort getValue(CheckBox use, NumericIntControl value, ushort maxValue){
            // Reads IsChecked.Value, so the box must not be in the null state. A checked value is
            // cast to ushort and wraps above 65535; for example, 70000 becomes 4464.
            return (ushort)(use.IsChecked.Value ? value.ValueInt : maxValue);
            }

        void saveSettings(){
            if (m_repSettings != null) {
                m_repSettings.Name = settingsName.Text;

                m_repSettings.Settings.MinDeltaPosForAddReport = getValue(useMinDeltaPosForAddReport, minDeltaPosForAddReport);
                m_repSettings.Settings.MinDirectionDeltaForAddReport = getValue(useMinDirectionDeltaForAddReport, minDirectionDeltaForAddReport, 360);
                m_repSettings.Settings.IntervalForAdding = getValue(useIntervalForAdding, intervalForAdding);
                m_repSettings.Settings.TriggerFeature = EnumSendReportMode;

                m_repSettings.Settings.MinDeltaPosForTransferReport = getValue(useMinDeltaPosForTransferReport, minDeltaPosForTransferReport);

                m_repSettings.Settings.ReportPeriod = getValue(useReportPeriod, reportPeriod);

                // Only the low byte is kept, so the unchecked sentinel 0xffff is stored as 255.
                m_repSettings.Settings.RetransmitCount = (byte)getValue(useRetransmitCount, retransmitCount);

                m_repSettings.Settings.RetransmitDelay = getValue(useRetransmitDelay, retransmitDelay);

                m_repSettings.Settings.ReportVersion = (byte) (useSyncTimeRalrenexServer.IsChecked.Value ? 7 : 6);
                }
            }


        void okBtn_Click(object sender, RoutedEventArgs e){
            // If the name fails validation, a modal error is shown and the name goes back into
            // edit mode; nothing is saved and the window stays open.
            ValidationInfo validation = settingsName.Text.ValidateNameId();
            if (!validation.IsValidly){
                GALVETIX.Common.Base.MessageBox.ShowMessage(validation.ValidationErrorMessage, Properties.Resources.txtError, EnumMsgIcons.RedError,
                    EnumMessageDialogMode.Modal, EnumMsgBtns.Ok, this);
                settingsName.StartEdit();
                return;
                }

            // Saving comes before setting DialogResult and closing, so the caller sees the updated
            // module once the window closes.
            saveSettings();
            DialogResult = true;
            this.CloseWindow();
            }


        void cancelBtn_Click(object sender, RoutedEventArgs e){
            DialogResult = false;
            this.CloseWindow();
            }


        void SettingsName_EditStarted(object sender, EventArgs e){
           // Stops Escape from closing the window while the name is being edited; EditStopped
           // turns it back on.
           this.AllowCloseWindowByEscapeKey(false);
            }

        void SettingsName_EditStopped(object sender, EventArgs e){
            this.AllowCloseWindowByEscapeKey(true);
            }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised only when at least one handler is attached.
        /// </summary>
        protected void onPropertyChanged(string propertyName){
            if(PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
