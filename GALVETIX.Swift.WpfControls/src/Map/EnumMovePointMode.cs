/*
 * Which point-moving or shape-moving action is active on a map shape, with None as zero.
 */
namespace GALVETIX.Swift.WpfControls.Map
{
    public enum EnumMovePointMode
    {
        None = 0,
        MovePointPolygonal = 1,
        MovePointCentreEllipse = 2,
        ChangeRadiusCircle = 3,
        MovePolygonWhole=4
    }
}
