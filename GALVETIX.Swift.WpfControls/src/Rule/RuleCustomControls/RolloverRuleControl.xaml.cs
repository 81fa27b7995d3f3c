/*
 * Edits a rollover-detection rule module. Its threshold angle, guard interval and debug flag are
 * loaded into controls on construction and written back by Save.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Modules.Safety;
using GALVETIX.Swift.EL.Modules;

namespace GALVETIX.Swift.WpfControls.Rule.RuleCustomControls
{
    public partial class RolloverRuleControl : UserControl, ISave, IDescription
    {
        /// <summary>
        /// Configuration handed to RuleHelper when Save finds debug output checked.
        /// </summary>
        private SwiftElConfiguration m_elConfig;
        private readonly SwiftElRolloverdetectModule m_rolloverdetectModule;
        #region constructors

        public RolloverRuleControl(SwiftElConfiguration elConfig, SwiftElRolloverdetectModule rule)
        {
            m_elConfig = elConfig;
            m_rolloverdetectModule = rule;
            // Guarantees at least one time step in the rule's action before the view is built.
            if (rule.Action.TimeSteps.Count == 0)
            {
                rule.Action.TimeSteps.Add(new SwiftElTimeStepMoule());
            }
            InitializeComponent();            
            RuleTypeName.Init(rule);
            load();         
        }

        #endregion
        #region Methods

        private void load()
        {
            TbThreshold.ValueInt = m_rolloverdetectModule.ThresholdAngle;
            TbPause.ValueInt = m_rolloverdetectModule.GuardInterval;
            CbDebug.IsChecked = m_rolloverdetectModule.EnableDebugOutput;
        }

        public void Save()
        {
            // Values are narrowed to ushort, so entries outside 0 to 65535 are not stored as
            // typed.
            m_rolloverdetectModule.ThresholdAngle = (ushort)TbThreshold.ValueInt;
            m_rolloverdetectModule.GuardInterval = (ushort)TbPause.ValueInt;

            // The configuration passes through RuleHelper.SetDebuModeForElConfig with false before
            // this module's debug flag is set.
            if (CbDebug.IsChecked.Value)
            {
                RuleHelper.SetDebuModeForElConfig(m_elConfig, false);
            }
            m_rolloverdetectModule.EnableDebugOutput = CbDebug.IsChecked.Value;
        }
        #endregion

        #region IDescription Members

        public string InfoText
        {
            get { return Properties.Resources.txtInfoRolloverDetection; }
        }

        #endregion
    }
}
