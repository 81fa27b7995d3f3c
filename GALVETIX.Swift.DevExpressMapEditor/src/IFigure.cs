/*
 * Contract for a named figure whose shape is set from, and read back as, a list of geographic
 * points.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Map;

namespace GALVETIX.Swift.DevExpressMapEditor
{
    public interface IFigure
    {
        void Set(IEnumerable<GeoPoint> items);
        List<GeoPoint> GetPoints();
        string Name { get; set; }
    }
}
