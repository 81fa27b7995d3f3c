/*
 * Edits a set-channel action, which switches the radio to a zone and channel, in a modal dialog.
 * ShowFunctionEditor loads the zone and channel into two numeric fields, shows the window, and
 * writes both back only if OK set DialogResult. GetDescriptionText turns the same two values into
 * the rule summary.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SetRadioChannelControl.xaml
    /// </summary>
    public partial class SetRadioChannelControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// False until OK is pressed, and Cancel sets it to false again; ShowFunctionEditor reads
        /// it after the dialog call returns.
        /// </summary>
        private bool m_dialogResult;
        /// <summary>
        /// Constructor
        /// </summary>
        public SetRadioChannelControl()
        {
            InitializeComponent();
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
            var typedFunction = (SwiftElFuncSetChannel)function;

            ChannelNum.ValueInt = typedFunction.Channel;
            ZoneNum.ValueInt = typedFunction.Zone;

            // Only the channel is raised to at least 1; a zone of 0 is shown as it is.
            if (ChannelNum.ValueInt < 1)
                ChannelNum.ValueInt = 1;

            // Values are read from the controls only after this call, by which point the OK or
            // Cancel handler has set DialogResult.
            RuleHelper.ShowWindowDialog(this, parentControl, typedFunction.GetFunctionLocalization(elConfig));

            if (DialogResult == false)
                return false;

            // Both values are cast to UInt16 to fit the action's fields.
            typedFunction.Channel = (UInt16)ChannelNum.ValueInt;
            typedFunction.Zone = (UInt16)ZoneNum.ValueInt;

            return true;
        }

        public List<KeyValuePair<bool, String>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var typedFunction = (SwiftElFuncSetChannel)function;
            
            var list = new List<KeyValuePair<bool, String>>();

            // Four parts in order: the fixed switch wording, the zone, the fixed channel wording,
            // and the channel number. True marks the two numbers.
            var funcString = new KeyValuePair<bool, String>(false, Properties.Resources.txtSwitchRadioToZoneChannel);
            var functionZone = new KeyValuePair<bool, String>(true, typedFunction.Zone.ToString());
            var functionChannel = new KeyValuePair<bool, String>(false, Properties.Resources.txt_channel);
            var funcChannelNum = new KeyValuePair<bool, String>(true, typedFunction.Channel.ToString());


            list.Add(funcString);
            list.Add(functionZone);
            list.Add(functionChannel);
            list.Add(funcChannelNum);

            return list;
        }

    }
}
