/*
 * Two-way choices: pins on or off, and position in or out of a region.
 */
namespace GALVETIX.Swift.EL.Extentions
{
    #region Enums

    public enum PinsCheckConditions
    {
        On,
        Off
    }

    public enum RegionConditions
    {
        In,
        Out
    }

    #endregion
}
