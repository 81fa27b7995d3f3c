/*
 * Edits a call-status rule module through a combo box for the call event, a combo box for the
 * address type, an ID range and a debug check box. The constructor copies the module's values into
 * these controls with load. The address-type handler then fits the range's label, cap and
 * visibility to the chosen type. AllowClose checks the upper ID against that cap before the host
 * closes, and Save writes the control values back into the module.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Interfaces;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Converters;
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    public partial class CallStatusModuleControl : UserControl, INotifyPropertyChanged, ISave, IWindowClosing, IDescription
    {
        /// <summary>
        /// Configuration passed to RuleHelper when Save finds debug output checked.
        /// </summary>
        private SwiftElConfiguration m_elConfiguration;
        private readonly SwiftElCallStatusModule m_module;

        #region constructors

        /// <summary>
        /// This form has no module, so the CallState and CallType properties fall back to their
        /// defaults and ignore writes; the range cap starts at the Radio limit.
        /// </summary>
        public CallStatusModuleControl()
        {
            InitializeComponent();
            RadioIdRange.MaxValue = 16776415;
        }

        public CallStatusModuleControl(SwiftElConfiguration elConfiguration, SwiftElCallStatusModule rule)
        {
            m_elConfiguration = elConfiguration;
            m_module = rule;
            // Makes sure the rule's action holds at least one time step before the view is built
            // over it.
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            }
            InitializeComponent();
            // Hands the rule to the embedded name control before load fills the other fields.
            RuleTypeName.Init(rule);
            load();
        }
        #endregion

        #region Implementation INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        /// <summary>
        /// Reads NotSet and drops writes when no module is attached.
        /// </summary>
        public SwiftCallStates CallState
        {
            get
            {
                return m_module?.CallState ?? SwiftCallStates.NotSet;
            }
            set
            {
                if (m_module != null)
                {
                    m_module.CallState = value;
                }
            }
        }

        /// <summary>
        /// Reads Radio and drops writes when no module is attached.
        /// </summary>
        public RadioTargets CallType
        {
            get
            {
                return m_module?.AddressType ?? RadioTargets.Radio;
            }
            set
            {
                if (m_module != null)
                {
                    m_module.AddressType = value;
                }
            }
        }

        #region Methods

        private void load()
        {
            CbEvent.SelectedValue = m_module.CallState;
            CbAddressType.SelectedValue = m_module.AddressType;
            RadioIdRange.ValueFirst = m_module.Address.MinValue;
            RadioIdRange.ValueSecond = m_module.Address.MaxValue;
            CbDebug.IsChecked = m_module.EnableDebugOutput;
            // Runs after the range values are set, so the cap for the loaded address type is
            // applied to them. The handler reads only the combo box, so a null sender and null
            // args are fine.
            CbAddressType_OnSelectionChanged(null, null);
        }

        /// <summary>
        /// Returns false and shows a modal error when the upper ID exceeds the cap for the selected
        /// type: 65535 for Group, 16776415 for Radio. Other address types pass without a check.
        /// </summary>
        public bool AllowClose()
        {
            var addrType = (RadioTargets)CbAddressType.SelectedValue;
            var second = (uint)RadioIdRange.ValueSecond.Value;

            if (addrType == RadioTargets.Group)
            {
                if (second > 65535)
                {
                    bool success;
                    GALVETIX.Common.Base.MessageBox.ShowMessage(Properties.Resources.txtMaxValueForRadioGroupIs65535, 
                        LocalizeHelper.GetLocalizedString(typeof(SwiftElCallStatusModule).Name, out success), EnumMsgIcons.Error, 
                        EnumMessageDialogMode.Modal, EnumMsgBtns.BtnOk, this);
                    return false;
                }
            }

            if (addrType == RadioTargets.Radio)
            {
                if (second > 16776415)
                {
                    bool success;
                    string errorMessage = string.Format(Properties.Resources.txtMaxValueForRadioGroupIsNNN, 16776415);
                    GALVETIX.Common.Base.MessageBox.ShowMessage(errorMessage,
                        LocalizeHelper.GetLocalizedString(typeof(SwiftElCallStatusModule).Name, out success), EnumMsgIcons.Error,
                        EnumMessageDialogMode.Modal, EnumMsgBtns.BtnOk, this);
                    return false;
                }
            }

            return true;
        }

        public void Save()
        {
            m_module.CallState = (SwiftCallStates)CbEvent.SelectedValue;
            m_module.AddressType = (RadioTargets)CbAddressType.SelectedValue;
            // When debug output is checked, the configuration goes to
            // RuleHelper.SetDebuModeForElConfig with false before this module's own flag is
            // stored.
            if (CbDebug.IsChecked.Value)
            {
                RuleHelper.SetDebuModeForElConfig(m_elConfiguration, false);
            }
            m_module.EnableDebugOutput = CbDebug.IsChecked.Value;

            // The ID range is stored only for Radio and Group; for any other type the module keeps
            // its previous range.
            if(m_module.AddressType == RadioTargets.Radio || m_module.AddressType == RadioTargets.Group)
            {
                m_module.Address.MinValue = (uint)RadioIdRange.ValueFirst.Value;
                m_module.Address.MaxValue = (uint)RadioIdRange.ValueSecond.Value;
            }
        }
        #endregion

        #region IDescription Members

        public string InfoText
        {
            get { return Properties.Resources.txtInfoCallStatusModule; }
        }

        #endregion

        /// <summary>
        /// Example: with Group selected and an upper ID of 70000, the value is clamped to 65535.
        /// Switching to Radio then lifts exactly 65535 to 16776415, while any other upper value is
        /// kept.
        /// </summary>
        private void CbAddressType_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores calls made before the combo box holds a RadioTargets value.
            if(CbAddressType.SelectedValue == null || !(CbAddressType.SelectedValue is RadioTargets))
            return;
            
            var addrType = (RadioTargets)CbAddressType.SelectedValue;

            if (addrType == RadioTargets.Radio)
            {
                TbAddressType.Text = Properties.Resources.RadioId;
                if (RadioIdRange.ValueSecond == 65535)
                {
                    RadioIdRange.ValueSecond = 16776415;
                }
                RadioIdRange.MaxValue = 16776415;
                idRangeRow.MaxHeight = 1000;
            }
            else if(addrType == RadioTargets.Group)
            {
                TbAddressType.Text = Properties.Resources.RadioGroupId;
                if (RadioIdRange.ValueSecond > 65535)
                {
                    RadioIdRange.ValueSecond = 65535;
                }
                RadioIdRange.MaxValue = 65535;
                idRangeRow.MaxHeight = 1000;
            }
            else
            {
                // A MaxHeight of zero collapses the ID range row for address types without an ID.
                idRangeRow.MaxHeight = 0;
            }
        }

        private void CbAddressType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
