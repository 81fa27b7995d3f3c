/*
 * Ties the region condition type to the shared condition editor, passing its four arguments on as
 * given.
 */
using GALVETIX.Swift.EL.Extentions;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.WpfControls.Rule.Conditions
{
    /// <summary>
    /// Editor of the region condition, built from its settings.
    /// </summary>
    public class RegionConditionControl : ConditionPropertiesEditor
    {
        /// <summary>
        /// Typed for SwiftElConditionRegion, so only a region condition can reach this editor; the
        /// body adds nothing.
        /// </summary>
        public RegionConditionControl(SwiftElConfiguration elConfig, SwiftElEventModule rule, SwiftElConditionRegion condition, SwiftElTimeStepMoule step)
            : base(elConfig, rule, condition, step)
        {
        }
    }
}
