/*
 * Edits a send-alarm action that has no settings of its own. The editor accepts the function
 * without opening a dialog. The description is made of a fixed opening text, the rule's localized
 * type name when a rule is given, and a fixed closing text. OK and Cancel only record DialogResult
 * and close the host window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules.Functions;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SendAlarmRalnenexEditorControl.xaml
    /// </summary>
    public partial class SendAlarmRalnenexEditorControl : UserControl, IFunctionEditor
    {
        /// <summary>
        /// Set by the OK and Cancel handlers just before the window closes, and read back through
        /// DialogResult.
        /// </summary>
        private bool m_dialogResult;

        #region constructor

        public SendAlarmRalnenexEditorControl()
        {
            InitializeComponent();
        }
        #endregion

        #region event handlers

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

        #endregion

        #region public properties

        public bool DialogResult
        {
            get => m_dialogResult;
            set => m_dialogResult = value;
        }


        #endregion

        #region IFunctionEditor members
        public bool ShowFunctionEditor(SwiftElFunction function, object parentControl, EL.Objects.SwiftElConfiguration elConfig)
        {
            // Returns true straight away, so the caller treats the function as accepted without
            // any dialog; the function and configuration are not read.
            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, EL.Objects.SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            // Throws InvalidCastException if the function is not a SwiftElFunSendModuleEvent.
            var fun = (SwiftElFunSendModuleEvent)function;
            // Fill Description
            var result = new List<KeyValuePair<bool, string>>();
            var desc1 = new KeyValuePair<bool, string>(false, Properties.Resources.txtSendAlarm);
            bool localized = false;
            KeyValuePair<bool, string> desc2 = new KeyValuePair<bool, string>(false, string.Empty);
            if (rule != null)
            {
                desc2 = new KeyValuePair<bool, string>(false, LocalizeHelper.GetLocalizedString(rule.GetType().Name, out localized));
                // This overwrites the out value from the lookup, so the rule's text is added
                // whenever a rule is passed, whether or not a localized string was found.
                localized = true;
            }
            var desc3 = new KeyValuePair<bool, string>(false, Properties.Resources.txtAlarmToRalreNexServer);
            result.Add(desc1);
            // With no rule the list has two parts; with a rule it has three, in the order opening
            // text, rule name, closing text, and every key is false.
            if (localized)
            {
                result.Add(desc2);
            }
            result.Add(desc3);
            return result;
        }

        #endregion
    }
}
