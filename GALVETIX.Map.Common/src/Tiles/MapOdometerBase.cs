/*
 * Keeps an ordered list of geographic points and their total path length for a measuring display
 * drawn by the owning MapRenderBase. Every change to the list recomputes Distance and Text through
 * Calc, then invalidates the render so the display redraws.
 */
using System;
using System.Collections.Generic;

using GALVETIX.Map.Common.Geometric;

namespace GALVETIX.Map.Common.Tiles
{
    public class MapOdometerBase
    {
        protected MapRenderBase m_mapRender;
        protected List<GeoPoint> m_points = new List<GeoPoint>();

        public MapOdometerBase(MapRenderBase mapRender)
        {
            m_mapRender = mapRender;
            Distance = 0;
        }

        public double Distance { get; private set; }
        public string Text { get; private set; }

        public void AddPoint(GeoPoint point)
        {
            m_points.Add(point);
            Calc();
            m_mapRender.Invalidate();
        }

        public void RemoveLastPoint()
        {
            // Removing from an empty list does nothing, with no recalculation or redraw.
            if (m_points.Count == 0)
            {
                return;
            }
            m_points.RemoveAt(m_points.Count - 1);
            Calc();
            m_mapRender.Invalidate();
        }

        public void Reset()
        {
            m_points.Clear();
            Calc();
            m_mapRender.Invalidate();
        }

        /// <summary>
        /// Sums the distances between consecutive points from TilesCalculator.CalculateDistance,
        /// and fewer than two points give 0. Example: segments of 1200 and 800 give a Distance of
        /// 2000. Text is refreshed on every path.
        /// </summary>
        public double Calc()
        {
            if (m_points.Count < 2)
            {
                Distance = 0;
                setText();
                return Distance;
            }

            double sum = 0;
            for (int i = 1; i < m_points.Count; i++)
            {
                GeoPoint previousPoint = m_points[i - 1];
                GeoPoint point = m_points[i];

                sum += TilesCalculator.CalculateDistance(previousPoint.Latitude, previousPoint.Longitude,
                                                        point.Latitude, point.Longitude);
            }
            Distance = sum;

            setText();
            return Distance;
        }

        /// <summary>
        /// Picks the kilometre or mile format from the render's IsMetric flag, with three decimals
        /// in the current culture.
        /// </summary>
        protected void setText()
        {
            if (m_mapRender.Flags.IsMetric)
            {
                Text = string.Format(MapRulerBase_Loca.Km, MapCentre.MetersToKilometers(Distance).ToString("N3"));
            }
            else
            {
                Text = string.Format(MapRulerBase_Loca.Mi, MapCentre.MetersToMiles(Distance).ToString("N3"));
            }
        }
    }
}
