/*
 * WPF editor dialog for a rule action that sets a radio's transmit power level. ShowFunctionEditor
 * preselects the function's current level, shows this control as a dialog, and writes the chosen
 * level back only when OK was pressed. The OK and Cancel handlers record that choice before
 * closing the window. GetDescriptionText renders the same action as a fixed heading followed by
 * the localized level.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    public partial class SetTransmitPowerLevelControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Starts false, so closing the window without either button counts as a cancel.
        /// </summary>
        private bool m_dialogResult;

        /// <summary>
        /// Static and shared by every instance; only Low and High have display text here.
        /// </summary>
        public static Dictionary<PowerLevels, String> PowerLevelsDescription = new Dictionary<PowerLevels, String>
        {
            { PowerLevels.Low, GALVETIX.Swift.WpfControls.Properties.Resources.txtLowCapital },
            { PowerLevels.High, GALVETIX.Swift.WpfControls.Properties.Resources.txtHighCapital }
        };


        public SetTransmitPowerLevelControl()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // Set before closing, because ShowFunctionEditor reads this value once the dialog call
            // returns.
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }


        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            // Throws InvalidCastException if the function is of any other type.
            SwiftElFuncSetTransmitPowerLevel setTransmitPwrFunc = (SwiftElFuncSetTransmitPowerLevel) function;

            ControlBox.SelectedValue = setTransmitPwrFunc.PowerLevel;

            RuleHelper.ShowWindowDialog(this, parentControl, setTransmitPwrFunc.GetFunctionLocalization(elConfig));

            // On cancel the function's PowerLevel is left untouched and false tells the caller
            // nothing changed.
            if (!DialogResult)
                return false;

            setTransmitPwrFunc.PowerLevel = (PowerLevels)ControlBox.SelectedValue;
            return true;
        }

        public List<KeyValuePair<bool, String>> GetDescriptionText(SwiftElFunction function,
            SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            SwiftElFuncSetTransmitPowerLevel setTransmitPwrFunc = (SwiftElFuncSetTransmitPowerLevel) function;

            List<KeyValuePair<bool, String>> text = new List<KeyValuePair<bool, String>>();
            // The heading is flagged false and the level value true; the order of the two Add
            // calls fixes the reading order of the description.
            KeyValuePair<bool, String> setRadioTransmissionPowerCapital = new KeyValuePair<bool, string>
                (false, GALVETIX.Swift.WpfControls.Properties.Resources.txtSetRadioTransmissionPowerCapital);
            KeyValuePair<bool, String> powerLevel = new KeyValuePair<bool, string>
                (true, setTransmitPwrFunc.PowerLevel.Localize());

            text.Add(setRadioTransmissionPowerCapital);
            text.Add(powerLevel);

            return text;
        }
    }
}
