using System.Collections.Generic;
using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Map.Common.Tiles {
    /// <summary>
    /// Class that calculates route between several points in meters or feet and shows dashed line in the map control.
    /// </summary>
    public class MapOdometerBase {
        protected MapRenderBase m_mapRender;
        /// <summary>
        /// Route points in click order; the distance follows this order.
        /// </summary>
        protected List<GeoPoint> m_points = new List<GeoPoint>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MapOdometerBase" /> class with the specified map rendering logic.
        /// </summary>
        /// <param name="mapRender">The map rendering logic.</param>
        public MapOdometerBase(MapRenderBase mapRender) {
            m_mapRender = mapRender;
            Distance = 0;
        }

        public double Distance { get; private set; }
        /// <summary>
        /// Text that should be shown in the odometer window.
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Adds new point at the end and recalculates odometer.
        /// </summary>
        public void AddPoint(GeoPoint point) {
            // Each change recalculates the distance and invalidates the render so the route is
            // redrawn.
            m_points.Add(point);
            Calc();
            m_mapRender.Invalidate();
        }
        /// <summary>
        /// Removes the last point and recalculates odometer.
        /// </summary>
        public void RemoveLastPoint() {
            // An empty route is left as it is, with no recalculation or redraw.
            if (m_points.Count == 0) {
                return;
            }
            m_points.RemoveAt(m_points.Count - 1);
            Calc();
            m_mapRender.Invalidate();
        }
        /// <summary>
        /// Resets odometer.
        /// </summary>
        public void Reset() {
            m_points.Clear();
            Calc();
            m_mapRender.Invalidate();
        }

        /// <summary>
        /// Calculates distance.
        /// </summary>
        public double Calc() {
            // Fewer than two points means no leg to measure.
            if (m_points.Count < 2) {
                Distance = 0;
                setText();
                return Distance;
            }
            double distance = 0;
            // Sum of the legs between consecutive points in meters: legs of 1000 and 2500 give
            // 3500.
            for(int i = 1; i < m_points.Count; i++) {
                GeoPoint p1 = m_points[i - 1];
                GeoPoint p2 = m_points[i];
                distance += TilesCalculator.CalculateDistance(p1.Latitude, p1.Longitude, p2.Latitude, p2.Longitude);
            }
            Distance = distance;
            setText();
            return Distance;
        }

        protected void setText() {
            if (m_mapRender.Flags.IsMetric) {
                // Three decimals: 3500 m shows as 3.500 km in metric, otherwise as miles.
                Text = string.Format(MapRulerBase_Loca.Km, MapCentre.MetersToKilometers(Distance).ToString("N3"));
            } else {
                Text = string.Format(MapRulerBase_Loca.Mi, MapCentre.MetersToMiles(Distance).ToString("N3"));
            }
        }
    }
}
