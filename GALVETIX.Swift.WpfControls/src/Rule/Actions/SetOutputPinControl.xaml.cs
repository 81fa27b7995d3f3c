/*
 * Edits a set-output-pin rule action through a modal dialog and builds a short text description of
 * that action. ShowFunctionEditor loads the function's control action and pin into the
 * ControlAction and Pin properties, which raise PropertyChanged. It then shows this control as a
 * dialog through RuleHelper. The OK and Cancel handlers set DialogResult before closing the
 * window, and only a true result writes the edited values back into the function.
 * GetDescriptionText reads a function separately and returns an ordered list of flagged text
 * parts. getPin is used by both paths to turn the nullable pin parameter into an output.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;

using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.FuncWControlAndValue;
using SwiftElFuncSetOutputPin = GALVETIX.Swift.EL.Functions.FuncWControlAndValue.SwiftElFuncSetOutputPin;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

// --------------------------------------------------------------------------
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SetOutputPinControl.xaml
    /// </summary>
    // --------------------------------------------------------------------------
    public partial class SetOutputPinControl : System.Windows.Controls.UserControl, IFunctionEditor, INotifyPropertyChanged
    {
        #region Private Members
        /// <summary>
        /// ShowFunctionEditor reads this right after the dialog call, and it stays false unless
        /// something such as the OK handler sets it.
        /// </summary>
        private bool m_dialogResult = false;
        #endregion Private Members
        
        // --------------------------------------------------------------------------
        #region Constructor Logic
        public SetOutputPinControl()
        {
            InitializeComponent();
        }

        // --------------------------------------------------------------------------
        private void ButtonOk_Click( object sender, RoutedEventArgs e )
        {
            // The value is set before CloseWindow so it is already in place when
            // ShowFunctionEditor checks DialogResult.
            DialogResult = true;
            this.CloseWindow();
        }

        // --------------------------------------------------------------------------
        private void ButtonCancel_Click( object sender, RoutedEventArgs e )
        {
            DialogResult = false;
            this.CloseWindow();
        }

        // --------------------------------------------------------------------------
        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        #region ControlAction
        /// <summary>
        /// This flag guards against reentry. If a PropertyChanged handler writes ControlAction
        /// back, the value is stored but no second notification is raised, which stops an endless
        /// loop.
        /// </summary>
        private bool m_allowPropertyChangedControlAction = true;
        private TOutputPinControl m_controlAction = TOutputPinControl.ClearOutputPin;

        /// <summary>
        /// The setter notifies on every write, even when the new value equals the old one.
        /// </summary>
        public TOutputPinControl ControlAction
        {
            get { return m_controlAction; }
            set
            {
                m_controlAction = value;
                if ( m_allowPropertyChangedControlAction )
                {
                    try
                    {
                        m_allowPropertyChangedControlAction = false;
                        this.onPropertyChanged( "ControlAction" );
                    }
                    finally
                    {
                        // The finally block restores the guard even when a handler throws, so
                        // later writes notify again.
                        m_allowPropertyChangedControlAction = true;
                    }
                }
            }
        }
        #endregion ControlAction

        #region Pin
        /// <summary>
        /// This is the same reentry guard as for ControlAction, applied to Pin.
        /// </summary>
        private bool m_allowPropertyChangedPin = true;
        private SwiftOutputs m_pin = SwiftOutputs.Pout1;

        public SwiftOutputs Pin
        {
            get { return m_pin; }
            set
            {
                m_pin = value;
                if ( m_allowPropertyChangedPin )
                {
                    try
                    {
                        m_allowPropertyChangedPin = false;
                        this.onPropertyChanged( "Pin" );
                    }
                    finally
                    {
                        m_allowPropertyChangedPin = true;
                    }
                }
            }
        }
        #endregion Pin

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised with this control as sender, and nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void onPropertyChanged ( string propertyName )
        {
            if ( this.PropertyChanged != null )
            {
                this.PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }
        #endregion // INotifyPropertyChanged
        #endregion Constructor Logic

        #region IFunctionEditor implementation
        public bool ShowFunctionEditor ( SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig )
        {
            // This is a direct cast, so a function of any other type throws InvalidCastException
            // here. GetDescriptionText uses as instead and returns an empty list.
            SwiftElFuncSetOutputPin setOutputPin = (SwiftElFuncSetOutputPin)function;
            ControlAction = setOutputPin.Control;
            // A null pin opens as Pout1, so confirming writes Pout1 even if the user changes
            // nothing.
            Pin = getPin( setOutputPin.Pin.ParamValue );
            // The function's localized text is passed along with the parent control, and
            // DialogResult is checked as soon as this call returns.
            RuleHelper.ShowWindowDialog( this, parentControl, setOutputPin.GetFunctionLocalization( elConfig ) );
            if ( DialogResult )
            {
                // set Action
                setOutputPin.Control = ControlAction;
                // The enum is cast back to its numeric value for storage, so a pin that was null
                // is saved as Pout1's number.
                setOutputPin.Pin.ParamValue = (uint)Pin;
            }
            else
            {
                // Cancel leaves the function untouched and reports false to the caller.
                return false;
            }
            return true;
        }

        // --------------------------------------------------------------------------
        public List<KeyValuePair<bool, string>> GetDescriptionText ( SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule )
        {
            // The list stays empty when function is null or is not a SwiftElFuncSetOutputPin.
            List<KeyValuePair<bool, string>> text = new List<KeyValuePair<bool, string>>();

            SwiftElFuncSetOutputPin functionSetOutputPin = function as SwiftElFuncSetOutputPin;
            KeyValuePair<bool, string> txtAction = new KeyValuePair<bool, string>( false, string.Empty );
            KeyValuePair<bool, string> txtOut = new KeyValuePair<bool, string>( false, string.Empty );
            KeyValuePair<bool, string> txtState = new KeyValuePair<bool, string>( false, string.Empty );

            if (functionSetOutputPin != null )
            {
                string out0Text = "Output is not assigned";
                if ( functionSetOutputPin.Pin.ParamValue != null )
                {
                    // Any non-null value is cast straight to SwiftOutputs before it is localized.
                    out0Text = getPin( functionSetOutputPin.Pin.ParamValue ).Localize();
                }
                // The true flag marks only the output name. Toggle gives two entries (action,
                // output), while the other controls add a third state entry.
                if ( functionSetOutputPin.Control == TOutputPinControl.ToggleOutputPin )
                {
                    txtAction = new KeyValuePair<bool, string>( false, Properties.Resources.txtToggleTelemetry );
                    txtOut = new KeyValuePair<bool, string>( true, out0Text );
                    text.Add( txtAction );
                    text.Add( txtOut );
                }
                else
                {
                    txtAction = new KeyValuePair<bool, string>( false, Properties.Resources.txtSetTelemetry );
                    txtOut = new KeyValuePair<bool, string>( true, out0Text );
                    // Any control other than ToggleOutputPin and SetOutputPin, such as
                    // ClearOutputPin, gets the to-off state text. For example, SetOutputPin with
                    // Pout2 yields (false, txtSetTelemetry), (true, localized Pout2), (false,
                    // txtToOn).
                    if ( functionSetOutputPin.Control == TOutputPinControl.SetOutputPin )
                    {
                        txtState = new KeyValuePair<bool, string>( false, Properties.Resources.txtToOn );
                    }
                    else
                    {
                        txtState = new KeyValuePair<bool, string>( false, Properties.Resources.txtToOff );
                    }
                    text.Add( txtAction ); // txtSetTelemetry
                    text.Add( txtOut );    // Pout1/Pout2/...
                    text.Add( txtState );   // txtToOn/txtToOff
                }
            }
            return text;
        }
        #endregion // IFunctionEditor implementation


        /// <summary>
        /// Null maps to Pout1. Any other number is cast with no range check, so a value with no
        /// named member still gives a SwiftOutputs value.
        /// </summary>
        private static SwiftOutputs getPin(uint? value)
        {
            if ( value == null )
            {
                return SwiftOutputs.Pout1;
            }
            return (SwiftOutputs)value.Value;
        }
    }
}
