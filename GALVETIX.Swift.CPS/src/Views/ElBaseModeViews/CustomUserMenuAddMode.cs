/*
 * Add modes numbered from 1, so the default value 0 matches none.
 */
namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    public enum CustomUserMenuAddMode
    {
        OnlyMenu = 1,
        OnlyScenario = 2,
        /// <summary>
        /// Value 3 equals OnlyMenu | OnlyScenario numerically.
        /// </summary>
        Any = 3
    }
}
