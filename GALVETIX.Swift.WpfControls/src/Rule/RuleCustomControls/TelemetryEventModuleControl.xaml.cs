/*
 * Edits a telemetry event rule module by choosing an input pin and the pin condition that triggers
 * it. The constructor makes sure the rule has a time step, initializes the name control and
 * selects the module's values in two combo boxes. Save casts the selections back into the module.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.Telemetry;
using static GALVETIX.Common.Base;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.EL.Modules;
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    public partial class TelemetryEventModuleControl : UserControl, INotifyPropertyChanged, ISave, IDescription
    {
        private readonly SwiftElTelemetryEventModule m_telemetryEventModule;

        #region constructors

        public TelemetryEventModuleControl()
        {
            InitializeComponent();
        }

        public TelemetryEventModuleControl(SwiftElTelemetryEventModule rule)
        {
            m_telemetryEventModule = rule;
            // Gives the rule's action at least one time step before the view is built.
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            }
            InitializeComponent();

            // The name control gets the rule before load sets the combo boxes.
            RuleTypeName.Init(rule);
            load();
        }

        #endregion

        #region Dictionary Pin Conditions Descriptions
        /// <summary>
        /// Labels for the three pin conditions. The resource strings are read once when the type
        /// initializes, so they stay in the culture that was active at that time.
        /// </summary>
        public static Dictionary<PinsConditions, string> PinConditionsDescriptions = new Dictionary<PinsConditions, string>
            {
                {PinsConditions.PinsSwitchCondition, Properties.Resources.PinsSwitchCondition},
                {PinsConditions.PinsTurnOnCondition, Properties.Resources.PinsTurnOnCondition},
                {PinsConditions.PinsTurnOffCondition, Properties.Resources.PinsTurnOffCondition},
            };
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


        #region Methods

        private void load()
        {
            CbEvent.SelectedValue = m_telemetryEventModule.Condition;
            CbPin.SelectedValue = m_telemetryEventModule.Pin;
        }

        public void Save()
        {
            // Both combo boxes need a selection here, because the casts unbox the selected values
            // straight to the enum types.
            m_telemetryEventModule.Condition = (PinsConditions)CbEvent.SelectedValue;
            m_telemetryEventModule.Pin = (SwiftInputPins)CbPin.SelectedValue;
        }
        #endregion

        #region IDescription Members

        /// <summary>
        /// Description text shown for this rule type.
        /// </summary>
        public string InfoText
        {
            get { return Properties.Resources.txtInfoTelemetryEvent; }
        }

        #endregion
    }
}
