/*
 * Edits a user-event module in a WPF form. The constructor makes sure the module's action has at
 * least one time step, then builds the controls and copies the module's event and two parameters
 * into them. Save writes the selected event and both numbers back to the module. Changing the
 * selected event shows zero, one or two parameter rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Modules.UserEvents;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.WpfControls.NumericControl;
using GALVETIX.Swift.WpfControls.Properties;


namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    /// <summary>
    /// Логика взаимодействия для UserEventModuleControl.xaml
    /// </summary>
    public partial class UserEventModuleControl : UserControl, ISave, IDescription
    {
        /// <summary>
        /// The module that load reads and Save writes. Only the constructor that takes a rule sets
        /// it.
        /// </summary>
        private readonly SwiftElUserEventModule m_userEventModule;

        public UserEventModuleControl()
        {
            InitializeComponent();
        }

        public UserEventModuleControl(SwiftElUserEventModule rule)
        {
            m_userEventModule = rule;
            // Adds a default step when the list is empty, so the module always has at least one
            // time step once it is edited here.
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new EL.Modules.SwiftElTimeStepMoule());
            }
            InitializeComponent();

            RuleTypeName.Init(rule);

            // load() runs after InitializeComponent so CbEvent and the numeric fields exist.
            load();
        }


        public void Save()
        {
            // The selected value goes through UserEvents to get to TReceivedEvent. load uses the
            // opposite conversion, so the two stay in step only while both enums share their
            // numbers.
            m_userEventModule.Event = (SwiftElConditionReceivedEventMsg.TReceivedEvent)(UserEvents)CbEvent.SelectedValue;
            // Both parameters are saved even when their rows are hidden, so a hidden field still
            // writes whatever value it holds.
            m_userEventModule.Parameter1 = (uint)NumParam1.ValueInt;
            m_userEventModule.Parameter2 = (uint)NumParam2.ValueInt;
        }


        /// <summary>
        /// Shows the module's event and parameters. The listed events share their numbers with the
        /// module's received-event codes.
        /// </summary>
        private void load()
        {
            // The event passes through byte before becoming UserEvents, so only its low eight bits
            // choose the shown item.
            CbEvent.SelectedValue = (UserEvents)(byte)m_userEventModule.Event;
            NumParam1.ValueInt = m_userEventModule.Parameter1;
            NumParam2.ValueInt = m_userEventModule.Parameter2;
        }

        /// <summary>
        /// Each of the twelve events mapped to its localized text. The field is static, so every
        /// instance shares it.
        /// </summary>
        public static Dictionary<UserEvents, string> UserEventsDescriptions = new Dictionary<UserEvents, string>
        {
            {UserEvents.UserEvent1, Properties.Resources.Userevent1},
            {UserEvents.UserEvent2, Properties.Resources.Userevent2},
            {UserEvents.UserEvent3, Properties.Resources.Userevent3},
            {UserEvents.UserEvent4, Properties.Resources.Userevent4},
            {UserEvents.UserEventWParam1, Properties.Resources.UsereventWParam1},
            {UserEvents.UserEventWParam2, Properties.Resources.UsereventWParam2},
            {UserEvents.UserEventWParam3, Properties.Resources.UsereventWParam3},
            {UserEvents.UserEventWParam4, Properties.Resources.UsereventWParam4},
            {UserEvents.UserEventW2Param1, Properties.Resources.UsereventW2Param1},
            {UserEvents.UserEventW2Param2, Properties.Resources.UsereventW2Param2},
            {UserEvents.UserEventW2Param3, Properties.Resources.UsereventW2Param3},
            {UserEvents.UserEventW2Param4, Properties.Resources.UsereventW2Param4}
        };

        private void CbEvent_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared. Returning here leaves the rows as
            // they were.
            if (e.AddedItems.Count == 0) return;

            var cbEvent = (KeyValuePair<UserEvents, string>)e.AddedItems[0];
            // There is no default branch, so an event not listed below leaves the row heights
            // unchanged.
            switch (cbEvent.Key)
            {
                // Events without parameters collapse both rows to zero height.
                case UserEvents.UserEvent1:
                case UserEvents.UserEvent2:
                case UserEvents.UserEvent3:
                case UserEvents.UserEvent4:
                    Param1Row.Height = new GridLength(0);
                    Param2Row.Height = new GridLength(0);
                    break;

                // Events with one parameter show only the first row, 30 units high.
                case UserEvents.UserEventWParam1:
                case UserEvents.UserEventWParam2:
                case UserEvents.UserEventWParam3:
                case UserEvents.UserEventWParam4:
                    Param1Row.Height = new GridLength(30);
                    Param2Row.Height = new GridLength(0);
                    break;

                // Events with two parameters show both rows.
                case UserEvents.UserEventW2Param1:
                case UserEvents.UserEventW2Param2:
                case UserEvents.UserEventW2Param3:
                case UserEvents.UserEventW2Param4:
                    Param1Row.Height = new GridLength(30);
                    Param2Row.Height = new GridLength(30);
                    break;
            }
        }

        /// <summary>
        /// The description text for IDescription. It is the same resource string for every
        /// instance.
        /// </summary>
        public string InfoText { get { return Properties.Resources.txtInfoUserEventModule; } }
    }
}
