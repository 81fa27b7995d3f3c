/*
 * Map interaction modes: normal, drawing a polygon or ellipse, or copy-moving one.
 */
namespace GALVETIX.Swift.WpfControls.Map
{
    public enum EnumMapMode
    {
        Normal = 0,
        DrawingPolygonal = 1,
        DrawingEllipse = 2,
        CopyMovePolygon=3,
        CopyMoveEllipse=4
    }
}
