/*
 * Edits how a trace event is reported, as one of three transmit modes stored in the function's
 * Control value. ShowFunctionEditor puts that value into the ResultValue dependency property and
 * opens the dialog. The Loaded handler, which runs once the window shows, then replaces any value
 * outside AllowValuesList and raises PropertyChanged. On OK the chosen value is written back to
 * the function, and GetDescriptionText with getLocalString2 produces the single summary line for
 * the rule list.
 */
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for TraceEventEditorControl.xaml
    /// </summary>
    public partial class TraceEventEditorControl : UserControl, IFunctionEditor, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by the OK and Cancel handlers; ShowFunctionEditor writes Control back only when it
        /// is true.
        /// </summary>
        private bool m_dialogResult;

        /// <summary>
        /// Holds the mode being edited, read and written through ResultValue; it is registered
        /// under the name VolumeAction with type TControl.
        /// </summary>
        public static readonly DependencyProperty ResultValueProperty =
        DependencyProperty.Register("VolumeAction", typeof(TControl), typeof(TraceEventEditorControl));

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceEventEditorControl()
        {
            InitializeComponent();
            this.Loaded += TraceEventEditorControl_Loaded;
        }

       

        /// <summary>
        /// Runs after ShowFunctionEditor has set ResultValue, because the window opens only after
        /// that. A value outside AllowValuesList becomes AddToReportAndTransmit, the first entry, and the change is
        /// raised for bindings.
        /// </summary>
        private void TraceEventEditorControl_Loaded(object sender, RoutedEventArgs e)
        {

            if (!AllowValuesList.Contains(this.ResultValue))
                this.ResultValue = AllowValuesList[0];

            this.onPropertyChanged("ResultValue");
        }

      
        /// <summary>
        /// The mode currently chosen in the dialog, copied to the function by ShowFunctionEditor
        /// after OK.
        /// </summary>
        public TControl ResultValue
        {
            get { return (TControl)GetValue(ResultValueProperty); }
            set { SetValue(ResultValueProperty, value); }
        }


        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        

        /// <summary>
        /// The three modes the dialog offers, in a fixed order. A new list is built on every read,
        /// so changes to a returned list do not last. Index 0 is the fallback used by the Loaded
        /// handler.
        /// </summary>
        public List<TControl> AllowValuesList
        {
            get
            {
                return new List<TControl>()
                {
                    TControl.AddToReportAndTransmit,
                    TControl.AddToReportAndPriorityTransmit,
                    TControl.AddToReportAndImmediatelyTransmit
                };
            }


        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property, and does nothing when no handler is
        /// attached.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            // Accepts only SwiftElFuncIncreaseReportPriority, and any other function type throws
            // InvalidCastException here. Control is read and written through the
            // SwiftElFuncTraceEventBase base type.
            var typedFunction = (SwiftElFuncIncreaseReportPriority)function;            

            ResultValue = ((SwiftElFuncTraceEventBase)typedFunction).Control;

            // The title is a fixed resource string, not the function's localized name that the
            // other editors pass.
            String title = Properties.Resources.txtSendReportRalreNex;

            RuleHelper.ShowWindowDialog(this, parentControl, title);

            if (DialogResult == false)
                return false;


            ((SwiftElFuncTraceEventBase)typedFunction).Control = ResultValue;

            return true;
        }

        public List<KeyValuePair<bool, String>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var typedFunction = (SwiftElFuncIncreaseReportPriority)function;

            var list = new List<KeyValuePair<bool, String>>();

            // A single entry with a false flag that holds the whole sentence for the current mode.
            var text = new KeyValuePair<bool, String>(false, getLocalString2(((SwiftElFuncTraceEventBase)typedFunction).Control));

            list.Add(text);

            return list;
        }




        /// <summary>
        /// Maps each of the three offered modes to its own summary string; any other TControl value
        /// falls back to the enum's Localize text.
        /// </summary>
        private String getLocalString2(TControl enumControl)
        {
            switch (enumControl)
            {
                case TControl.AddToReportAndPriorityTransmit:
                    return Properties.Resources.AddToReportAndPriorityTransmit2;
                case TControl.AddToReportAndImmediatelyTransmit:
                    return Properties.Resources.AddToReportAndImmediatelyTransmit2;
                case TControl.AddToReportAndTransmit:
                    return Properties.Resources.AddToReportAndTransmit2;
            }
            return enumControl.Localize();
        }
    }
}
