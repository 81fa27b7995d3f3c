/*
 * Edits the zone and channel numbers of a channel-status rule module. The constructor makes sure
 * the rule has a time step, initializes the name control and copies both values into numeric
 * fields, and Save writes them back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.Ergonomic;
using static GALVETIX.Common.Base;
using GALVETIX.Swift.DeviceConnectors.Objects;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.WpfControls.Converters;
using System.ComponentModel;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    public partial class ChannelSatusModuleControlol : UserControl, INotifyPropertyChanged, ISave, IDescription
    {
        private readonly SwiftElChannelSatusModule m_module;

        #region constructors

        public ChannelSatusModuleControlol()
        {
            InitializeComponent();
        }

        public ChannelSatusModuleControlol(SwiftElChannelSatusModule rule)
        {
            m_module = rule;
            // Gives the rule's action at least one time step before the view is built.
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            }

            InitializeComponent();

            // The name control gets the rule before load fills the numeric fields.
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


        #region Methods

        private void load()
        {
            NumZone.ValueInt = m_module.Zone;
            NumChannel.ValueInt = m_module.Channel;
        }

        public void Save()
        {
            // Both values are narrowed to ushort, so the numeric fields must stay within 0 to
            // 65535 for the stored number to match what was entered.
            m_module.Zone = (ushort)NumZone.ValueInt;
            m_module.Channel = (ushort)NumChannel.ValueInt;
        }
        #endregion

        #region IDescription Members

        /// <summary>
        /// Description text shown for this rule type.
        /// </summary>
        public string InfoText
        {
            get { return Properties.Resources.txtInfoChannelSatusModule; }
        }

        #endregion
    }
}
