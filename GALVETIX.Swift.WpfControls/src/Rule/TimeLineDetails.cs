using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.EL.Modules.GeoRoaming;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule
{
    /// <summary>
    /// A place in the configuration that uses a scenario, region or profile: a function or a
    /// condition of a rule's time step (StepIndex counts from 1; 0 for a custom menu entry), a rule
    /// as a whole, or a geo roaming rule. The usage lists show these, and renaming follows them.
    /// </summary>
    public class TimeLineDetails
    {
        /// <summary>
        /// A function of a rule's step.
        /// </summary>
        public TimeLineDetails(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElTimeStepMoule step, int stepIndex, SwiftElFunction function)
        {
            ElConfig = elConfig;
            Rule = rule;
            TimeStepModuleAbstract = step;
            StepIndex = stepIndex;
            ElFunction = function;
        }

        /// <summary>
        /// A custom menu entry, standing as the function it runs.
        /// </summary>
        public TimeLineDetails(SwiftElConfiguration elConfig, SwiftElMenuItemModule menuItem, SwiftElTimeStepMoule step, int stepIndex, SwiftElFunction function)
        {
            ElConfig = elConfig;
            MenuItem = menuItem;
            TimeStepModuleAbstract = step;
            StepIndex = stepIndex;
            ElFunction = function;
        }

        /// <summary>
        /// A condition of a rule's step.
        /// </summary>
        public TimeLineDetails(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElTimeStepMoule step, int stepIndex, SwiftElCondition condition)
        {
            ElConfig = elConfig;
            Rule = rule;
            TimeStepModuleAbstract = step;
            StepIndex = stepIndex;
            Condition = condition;
            IsCondition = true;
        }

        /// <summary>
        /// A rule as a whole, or one of its conditions outside the steps.
        /// </summary>
        public TimeLineDetails(bool isCondition, SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElCondition condition)
        {
            IsCondition = isCondition;
            ElConfig = elConfig;
            Rule = rule;
            Condition = condition;
        }

        /// <summary>
        /// A rule as a whole.
        /// </summary>
        public TimeLineDetails(SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            ElConfig = elConfig;
            Rule = rule;
        }

        /// <summary>
        /// A geo roaming rule.
        /// </summary>
        public TimeLineDetails(SwiftElConfiguration elConfig, SwiftElGeoRoamingModule geoRoamingModule, SwiftElGeoRoamingRule geoRoamingRuleRecord)
        {
            ElConfig = elConfig;
            GeoRoamingModule = geoRoamingModule;
            GeoRoamingRuleRecord = geoRoamingRuleRecord;
        }

        public SwiftElConfiguration ElConfig { get; private set; }

        public SwiftElEventModule Rule { get; private set; }

        public SwiftElMenuItemModule MenuItem { get; private set; }

        public SwiftElTimeStepMoule TimeStepModuleAbstract { get; private set; }

        public int StepIndex { get; private set; }

        public SwiftElFunction ElFunction { get; private set; }

        public SwiftElCondition Condition { get; private set; }

        public bool IsCondition { get; private set; }

        /// <summary>
        /// 1-based place of the condition among its step's conditions; 0 when it is not in a step.
        /// </summary>
        public int ConditionNumber
        {
            get
            {
                return Condition == null || TimeStepModuleAbstract == null ? 0 : TimeStepModuleAbstract.Conditions.IndexOf(Condition) + 1;
            }
        }

        /// <summary>
        /// A step standing for its time alone, with neither a function nor a condition; tree items
        /// show it demi-bold.
        /// </summary>
        public bool IsTimeOnly
        {
            get { return TimeStepModuleAbstract != null && ElFunction == null && Condition == null; }
        }

        public SwiftElGeoRoamingModule GeoRoamingModule { get; private set; }

        public SwiftElGeoRoamingRule GeoRoamingRuleRecord { get; private set; }
    }
}
