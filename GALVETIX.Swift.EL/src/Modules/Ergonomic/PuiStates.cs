/*
 * Key states, with LongPress at 3 and no member for 2.
 */
using GALVETIX.Swift.EL.Modules.GeoRoaming;

namespace GALVETIX.Swift.EL.Modules.Ergonomic
{
    #region PuiStates

    public enum PuiStates
    {
        Release = 0,
        Press = 1,
        LongPress = 3
    }

    #endregion
}
