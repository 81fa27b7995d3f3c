/*
 * Edits a SwiftElFuncUserGlobalFlagsBitControl rule action, which applies a BitArithmeticWConst
 * operation to one numbered flag bit, and builds its description text. ShowFunctionEditor copies
 * the action's operation and bit number into ControlBox and NumBitNumber, and shows the modal
 * dialog. After OK it copies both values back; Cancel leaves the action unchanged. The OK and
 * Cancel handlers only set DialogResult and close the window. GetDescriptionText returns two pairs
 * for a toggle and four for other operations.
 */
namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Documents;
    using GALVETIX.Swift.EL.Modules;
    using GALVETIX.Swift.EL.Functions;
    using GALVETIX.Swift.EL.Modules.Functions;
    using GALVETIX.Swift.WpfControls.ExtensionMethods;
    using GALVETIX.Swift.WpfControls.Helpers;
    using GALVETIX.Swift.EL.Extentions;
    using GALVETIX.Swift.EL.Objects;
    using GALVETIX.Swift.EL.Modules.UserModule;
    using GALVETIX.Swift.EL.Extentions.UserDataManagement;
    using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
    using Enums;


    /// <summary>
    /// Interaction logic for UserFlagFunctionControl.xaml
    /// </summary>
    public partial class UserFlagFunctionControl : UserControl, IFunctionEditor
    {
        public UserFlagFunctionControl()
        {
            InitializeComponent();
        }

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

        /// <summary>
        /// Auto-property, false on a new control, so closing without OK counts as cancel.
        /// </summary>
        public bool DialogResult { get; set; }

        /// <summary>
        /// Throws InvalidCastException if function is of another type, because the cast is direct.
        /// </summary>
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            var castedFunction = (SwiftElFuncUserGlobalFlagsBitControl)function;
            // The editor fields are loaded before the dialog opens so the user starts from the
            // action's current operation and bit.
            this.ControlBox.SelectedValue = castedFunction.Action;
            this.NumBitNumber.ValueInt = castedFunction.Bit;

            var title = GALVETIX.Swift.WpfControls.Helpers.EnumLocalizer.GetFunctionLocalization(function, elConfig);
            RuleHelper.ShowWindowDialog(this, parentControl, title);
            // On Cancel neither Action nor Bit is written back.
            if (this.DialogResult == false)
            {
                return false;
            }
            // Keeps the old Action when the combo holds no BitArithmeticWConst value, for example
            // when nothing is selected.
            castedFunction.Action = this.ControlBox.SelectedValue is BitArithmeticWConst ? (BitArithmeticWConst)this.ControlBox.SelectedValue : castedFunction.Action;
            // The explicit cast to byte keeps the low 8 bits in the default unchecked context, so
            // a ValueInt of 300 would be stored as 44.
            castedFunction.Bit = (byte)this.NumBitNumber.ValueInt;

            return true;
        }

        /// <summary>
        /// Maps the three BitArithmeticWConst operations to resource strings.
        /// </summary>
        public static Dictionary<BitArithmeticWConst, string> BitOperationDescription =
            new Dictionary<BitArithmeticWConst, string>()
            {
                {BitArithmeticWConst.SetBit, Properties.Resources.PinOutputSet},
                {BitArithmeticWConst.ResetBit, Properties.Resources.PinOutputClear},
                {BitArithmeticWConst.ToggleBit, Properties.Resources.PinOutputToggle}
            };
        #region IFunctionEditor Members

        /// <summary>
        /// Returns an empty list when function is not a SwiftElFuncUserGlobalFlagsBitControl, since
        /// the 'as' cast then yields null.
        /// </summary>
        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var descriptionStrings = new List<KeyValuePair<bool, string>>();
            var castedFunction = function as SwiftElFuncUserGlobalFlagsBitControl;
            if (castedFunction != null)
            {
                // A toggle needs no target state, so it gives only two pairs: (false,
                // txtToggleFlagUppercase) and (true, bit number).
                if (castedFunction.Action == BitArithmeticWConst.ToggleBit)
                {
                    var keyValuePair1 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtToggleFlagUppercase);
                    var keyValuePair2 = new KeyValuePair<bool, string>(true, castedFunction.Bit.ToString());
                    descriptionStrings.Add(keyValuePair1);
                    descriptionStrings.Add(keyValuePair2);
                }
                else
                {
                    // Every other operation gives four pairs. For SetBit on bit 3 the result is
                    // [(false, txtSetFlagUppercase), (true, "3"), (false, txtTo_Russian_Bo),
                    // (true, txtPinOn)].
                    var keyValuePair1 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtSetFlagUppercase);
                    var keyValuePair2 = new KeyValuePair<bool, string>(true, castedFunction.Bit.ToString());

                    KeyValuePair<bool, string> keyValuePair3;
                    KeyValuePair<bool, string> keyValuePair4;

                    // ResetBit uses txtToSmallLetter and txtPinOff for the last two pairs.
                    if (castedFunction.Action == BitArithmeticWConst.SetBit)
                    {
                        keyValuePair3 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtTo_Russian_Bo);
                        keyValuePair4 = new KeyValuePair<bool, string>(true, GALVETIX.Swift.WpfControls.Properties.Resources.txtPinOn);
                    }
                    else if (castedFunction.Action == BitArithmeticWConst.ResetBit)
                    {
                        keyValuePair3 = new KeyValuePair<bool, string>(false, GALVETIX.Swift.WpfControls.Properties.Resources.txtToSmallLetter);
                        keyValuePair4 = new KeyValuePair<bool, string>(true, GALVETIX.Swift.WpfControls.Properties.Resources.txtPinOff);
                    }
                    else
                    {
                        // Any operation other than SetBit, ResetBit or ToggleBit still produces
                        // four pairs, and the last two are "?".
                        keyValuePair3 = new KeyValuePair<bool, string>(true, "?");
                        keyValuePair4 = new KeyValuePair<bool, string>(true, "?");
                    }

                    descriptionStrings.Add(keyValuePair1);
                    descriptionStrings.Add(keyValuePair2);
                    descriptionStrings.Add(keyValuePair3);
                    descriptionStrings.Add(keyValuePair4);
                }

            }

            return descriptionStrings;
        }

        #endregion
    }
}
