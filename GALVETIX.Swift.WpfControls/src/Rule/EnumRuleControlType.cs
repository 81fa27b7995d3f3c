/*
 * Rule, Actions and Conditions are valued 1 to 3, so zero is unnamed.
 */
namespace GALVETIX.Swift.WpfControls.Rule
{
    public enum EnumRuleControlType
    {
        Rule = 1,
        Actions = 2,
        Conditions = 3,
    }
}
