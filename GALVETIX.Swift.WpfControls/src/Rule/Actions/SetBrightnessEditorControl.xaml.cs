/*
 * Lets the user pick one SetBrightnessFunction for a SwiftElFuncSetBrightness rule action in a
 * modal dialog, and builds the text that describes that action. ShowFunctionEditor loads the
 * current choice into ControlBox, opens the dialog through RuleHelper.ShowWindowDialog, and then
 * reads DialogResult, which only the OK and Cancel handlers set. The function object changes only
 * when OK was pressed. GetDescriptionText needs no dialog: it reads the function and returns
 * ordered (flag, text) pairs.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Functions;

    using GALVETIX.Swift.WpfControls.ExtensionMethods;
    using GALVETIX.Swift.EL.Functions.Mototrbo;
    using GALVETIX.Swift.EL.Modules;
    using GALVETIX.Swift.EL.Extentions.UserDataManagement;
    using GALVETIX.Swift.WpfControls.NumericControl;
    using GALVETIX.Swift.WpfControls.Helpers;
    using Enums;
    using GALVETIX.Swift.EL.Extentions;
    using System.Linq;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;

    /// <summary>
    /// Interaction logic for SetBrightnessEditorControl.xaml
    /// </summary>
    public partial class SetBrightnessEditorControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Holds the value behind DialogResult. It starts false on a new control, so
        /// ShowFunctionEditor returns false unless ButtonOk_Click ran.
        /// </summary>
        private bool m_dialogResult;

        public SetBrightnessEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DialogResult is set before CloseWindow so the value is already stored when
        /// ShowFunctionEditor reads it after the dialog call.
        /// </summary>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.CloseWindow();
        }

        public bool DialogResult
        {
            get
            {
                return this.m_dialogResult;
            }
            set
            {
                this.m_dialogResult = value;
            }
        }

        /// <summary>
        /// Throws InvalidCastException if function is not a SwiftElFuncSetBrightness, because the
        /// cast below is direct and not an 'as' cast.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            var castedFunction = (SwiftElFuncSetBrightness)function;

            this.ControlBox.SelectedValue = castedFunction.Function;

            var title = GALVETIX.Swift.WpfControls.Helpers.EnumLocalizer.GetFunctionLocalization(castedFunction, elConfig);
            RuleHelper.ShowWindowDialog(this, parentControl, title);
            // On Cancel the function is left untouched, so the edit is discarded.
            if (this.DialogResult == false)
            {
                return false;
            }

            // Writes the selection back by casting ControlBox.SelectedValue, so the combo's values
            // must be SetBrightnessFunction items.
            castedFunction.Function = (SwiftElFuncSetBrightness.SetBrightnessFunction)this.ControlBox.SelectedValue;

            return true;
        }

        /// <summary>
        /// Maps the five SetBrightnessFunction values to their resource strings.
        /// </summary>
        public static Dictionary<SwiftElFuncSetBrightness.SetBrightnessFunction, string> BrightnessFunctionDescription =
        new Dictionary<SwiftElFuncSetBrightness.SetBrightnessFunction, string>()
        {
            {SwiftElFuncSetBrightness.SetBrightnessFunction.Increase,Properties.Resources.BrightnessIncrease},
            {SwiftElFuncSetBrightness.SetBrightnessFunction.Decrease, Properties.Resources.BrightnessDecrease},
            {SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMaxBrightness, Properties.Resources.BrightnessGoToMax},
            {SwiftElFuncSetBrightness.SetBrightnessFunction.GoToMinBrightness, Properties.Resources.BrightnessGoToMin},
            {SwiftElFuncSetBrightness.SetBrightnessFunction.ResetBrightness, Properties.Resources.BrightnessReset}
        };

        /// <summary>
        /// Always returns two pairs. The pair flagged true holds the localized function name, and
        /// the pair flagged false holds fixed resource text.
        /// </summary>
        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var castedFunction = (SwiftElFuncSetBrightness)function;
            var descriptionStrings = new List<KeyValuePair<bool, string>>();
            KeyValuePair<bool, string> keyValuePair1;
            KeyValuePair<bool, string> keyValuePair2;

            // The order depends on the function. For Increase the result is [(true, localized
            // Increase), (false, txtSetRadioScreenBrightness)]. For GoToMaxBrightness it is
            // [(false, txtSetRadioScreenBrightnessCapital), (true, localized GoToMaxBrightness)].
            if (castedFunction.Function == SwiftElFuncSetBrightness.SetBrightnessFunction.Decrease
                || castedFunction.Function == SwiftElFuncSetBrightness.SetBrightnessFunction.Increase)
            {
                keyValuePair2 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtSetRadioScreenBrightness);
                keyValuePair1 = new KeyValuePair<bool, string>(true, castedFunction.Function.Localize());
            }
            else
            {
                keyValuePair1 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtSetRadioScreenBrightnessCapital);
                keyValuePair2 = new KeyValuePair<bool, string>(true, castedFunction.Function.Localize());
            }

            descriptionStrings.Add(keyValuePair1);
            descriptionStrings.Add(keyValuePair2);

            return descriptionStrings;
        }
    }
}
