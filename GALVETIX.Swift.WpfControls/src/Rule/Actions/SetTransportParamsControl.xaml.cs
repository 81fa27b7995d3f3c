/*
 * Edits the action that activates a network profile, which the action refers to by name only. The
 * constructor makes sure the configuration has a TransportCore module, creating and adding one if
 * it is missing, and fills the combo box with that module's profile names. ShowFunctionEditor then
 * preselects the action's current profile, runs the dialog, and stores the chosen name on OK.
 */
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SetTransportParamsControl.xaml
    /// </summary>
    public partial class SetTransportParamsControl : UserControl, IFunctionEditor
    {
        private SwiftElTransportCoreModule m_transportModule;
        private SwiftElFunSetTransportParams m_function;
        

        /// <summary>
        /// Constructor
        /// </summary>
        public SetTransportParamsControl(SwiftElConfiguration elConfig, SwiftElFunSetTransportParams function)
        {
            // Adds the module to the passed configuration itself, so opening the editor can change
            // the configuration even if the dialog is later cancelled.
            if (!elConfig.Modules.Contains("TransportCore"))
                elConfig.Modules.Add(new SwiftElTransportCoreModule());
            m_transportModule = (SwiftElTransportCoreModule)elConfig.Modules["TransportCore"];
            m_function = function;

            InitializeComponent();

            // Entries are the profile names in the module's Settings order; the combo box holds
            // strings, not the profile objects.
            foreach (var item in m_transportModule.Settings)
            {
                ComboBoxProfiles.Items.Add(item.Name);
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

        /// <summary>
        /// Set only by the OK and Cancel handlers, and false until one of them runs.
        /// </summary>
        public bool DialogResult { get; set; }

        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, SwiftElConfiguration elConfig)
        {
            var typedFunction = (SwiftElFunSetTransportParams)function;

            ComboBoxProfiles.SetComboBoxValue(typedFunction.TransportParams);

            RuleHelper.ShowWindowDialog(this, parentControl, typedFunction.GetFunctionLocalization(elConfig));

            if (DialogResult == false)
                return false;

            // Convert.ToString turns a missing selection into an empty string, so the action then
            // holds an empty profile name.
            typedFunction.TransportParams = Convert.ToString(ComboBoxProfiles.SelectedItem);

            return true;
        }

        public List<KeyValuePair<bool, String>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var typedFunction = (SwiftElFunSetTransportParams)function;

            var list = new List<KeyValuePair<bool, String>>();

            var funcString = new KeyValuePair<bool, String>(false, Properties.Resources.txtActivateNetworkProfile);
            var profileName = typedFunction.TransportParams;
            // A blank or empty profile name, such as one left by an empty selection, shows as
            // '???' in the summary.
            if (String.IsNullOrWhiteSpace(profileName))
                profileName = "'???'";
            var profileValue = new KeyValuePair<bool, String>(true, profileName);


            list.Add(funcString);
            list.Add(profileValue);

            return list;
        }
    }
}
