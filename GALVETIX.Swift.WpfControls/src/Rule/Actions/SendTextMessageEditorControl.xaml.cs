/*
 * Edits a text-message action in a modal dialog. ShowFunctionEditor copies the action's target
 * kind, radio ID and text into the controls, opens the window, and writes the edited values back
 * only when OK has set DialogResult to true. The target kind is not stored as such: it is read
 * from, and written as, a CAI value, either the configured default radio CAI or the default group
 * CAI. GetDescriptionText builds the rule's summary from the same action, and the text box handler
 * keeps the message within the length limit while the user types.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SendTextMessageEditorControl.xaml
    /// </summary>
    public partial class SendTextMessageEditorControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Set by the OK and Cancel handlers and read by ShowFunctionEditor after the dialog call
        /// returns; it stays false unless OK was pressed.
        /// </summary>
        private bool m_dialogResult = false;

        /// <summary>
        /// Most characters the message text box keeps; applied in tBoxText_TextChanged on every
        /// edit.
        /// </summary>
        private readonly Int32 m_textLengthLimit = 100;

        /// <summary>
        /// The targets the message may go to, with their display text, for the target list.
        /// </summary>
        public static Dictionary<RadioTargets, string> SendToDescriptions = new Dictionary<RadioTargets, string>
        {
            { RadioTargets.Radio, Properties.Resources.txtRadio },
            { RadioTargets.Group, Properties.Resources.txtRadioGroup }
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public SendTextMessageEditorControl()
        {
            InitializeComponent();
            // Upper bound for the radio or group ID. ShowFunctionEditor later masks the value to
            // 24 bits, and this bound is below 0xFFFFFF, so the mask leaves any allowed value
            // unchanged.
            RadioIdnNum.MaxValue = 16776415;
        }

        /// <summary>
        /// Switches the caption above the ID field between radio ID and group ID to match the
        /// chosen target. The items are the KeyValuePair entries of SendToDescriptions, and a
        /// change that only removes a selection leaves the caption as it was.
        /// </summary>
        private void SendToBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                if (((KeyValuePair<RadioTargets, string>)e.AddedItems[0]).Key == RadioTargets.Radio)
                    SendToLabel.Text = Properties.Resources.RadioId;
                else
                    SendToLabel.Text = Properties.Resources.RadioGroupId;
            }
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

        public bool DialogResult
        {
            get { return m_dialogResult; }
            set { m_dialogResult = value; }
        }

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            var typedFunction = (SwiftElFuncSendTms)function;

            // The existing CAI decides which target is preselected. Any CAI that is neither a
            // radio nor a group CAI is replaced with the default radio CAI here, before the dialog
            // opens, so the action keeps that change even if the user cancels.
            if (MOTOtrbo.IsRadioCai(typedFunction.Cai))
                SendToBox.SelectedValue = RadioTargets.Radio;
            else if (MOTOtrbo.IsGroupCai(typedFunction.Cai))
                SendToBox.SelectedValue = RadioTargets.Group;
            else
            {
                SendToBox.SelectedValue = RadioTargets.Radio;
                typedFunction.Cai = WpfControlsGlobalSettings.Current.DefaultCai;
            }

            // IDs below 1, such as 0 on a new action, are shown as 1.
            RadioIdnNum.ValueInt = typedFunction.RadioId;
            if (RadioIdnNum.ValueInt < 1)
                RadioIdnNum.ValueInt = 1;

            tBoxText.Text = typedFunction.Text;

            RuleHelper.ShowWindowDialogWithResize(this, parentControl, typedFunction.GetFunctionLocalization(elConfig));

            if (DialogResult == false)
                return false;

            // The CAI written back is the configured default for the chosen target, not the CAI
            // the action had before.
            switch ((RadioTargets)SendToBox.SelectedValue)
            {
                case RadioTargets.Radio:
                    typedFunction.Cai = WpfControlsGlobalSettings.Current.DefaultCai;
                    break;
                case RadioTargets.Group:
                    typedFunction.Cai = WpfControlsGlobalSettings.Current.DefaultGroupCai;
                    break;
            }

            // Keeps only the low 24 bits; for example, 16776415 passes through unchanged.
            typedFunction.RadioId = (UInt32)(RadioIdnNum.ValueInt & 0xFFFFFF);
            typedFunction.Text = tBoxText.Text;

            return true;
        }

        public List<KeyValuePair<bool, String>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var typedFunction = (SwiftElFuncSendTms)function;

            var list = new List<KeyValuePair<bool, String>>();

            var funcString = new KeyValuePair<bool, String>(false, Properties.Resources.txtSendTextMsgCapital);
            KeyValuePair<bool, String> message;
            // Long texts are cut for the summary. With DisplaySymbolsLength 20, a 30-character
            // text shows as its first 20 characters followed by ... inside quotes. A true flag
            // marks the entries that carry values from the action, and false marks the fixed
            // wording.
            if (typedFunction.Text.Length <= WpfControlsGlobalSettings.Current.DisplaySymbolsLength)
                message = new KeyValuePair<bool, String>(true, "\"" + typedFunction.Text + "\"");
            else
                message = new KeyValuePair<bool, String>(true, "\"" + typedFunction.Text.Substring(0, WpfControlsGlobalSettings.Current.DisplaySymbolsLength) + "...\"");
            KeyValuePair<bool, String> radioId;
            // The group or radio wording is chosen from the CAI, so a CAI that is neither kind is
            // described as a radio.
            if (MOTOtrbo.IsGroupCai(typedFunction.Cai))
                radioId = new KeyValuePair<bool, String>(false, String.Format(Properties.Resources.txtToRadioGroupX, typedFunction.RadioId));
            else
                radioId = new KeyValuePair<bool, String>(false, String.Format(Properties.Resources.txtToRadioX, typedFunction.RadioId));

            list.Add(funcString);
            list.Add(message);
            list.Add(radioId);

            return list;
        }

        /// <summary>
        /// Applies the length limit after each change and then restores the caret. If the saved
        /// selection was longer than the limit minus 1 (with a limit of 100, that means 100 or more
        /// characters), the caret goes to position 99 with nothing selected. Otherwise the old
        /// start and length are put back.
        /// </summary>
        private void tBoxText_TextChanged(object sender, TextChangedEventArgs e)
        {
            var prevString = tBoxText.Text;
            var selStart = tBoxText.SelectionStart;
            var selLength = tBoxText.SelectionLength;
            tBoxText.Text = prevString.GetSubstring(0, m_textLengthLimit);
            if (selLength > m_textLengthLimit - 1)
            {
                selStart = m_textLengthLimit - 1;
                selLength = 0;
            }
            tBoxText.SelectionStart = selStart;
            tBoxText.SelectionLength = selLength;
        }
    }
}
