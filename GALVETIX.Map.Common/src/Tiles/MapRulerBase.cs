using System;

namespace GALVETIX.Map.Common.Tiles {
    /// <summary>
    /// Class that calculates distance at the bottom of the map and draws a line above this text. It depends on the current zoom level.
    /// </summary>
    public class MapRulerBase {
        /// <summary>
        /// Ruler geometry in screen pixels: m_y is the line's height, m_x1 and m_x2 its ends.
        /// m_scale is always in meters; m_feet and m_miles are the imperial label, and one of them
        /// is zero.
        /// </summary>
        protected MapRenderBase m_mapRender;
        protected double m_y;
        protected double m_x1;
        protected double m_x2;

        protected int m_scale;
        protected int m_feet;
        protected int m_miles;

        static MapRulerBase() {
            HorizontalMargin = 30.0;
            VerticalMargin = 25.0;
            MinWidth = 110;
        }

        /// <summary>
        /// Gets or sets horizontal margin between the bottom left angle of the map and the starting point at the bottom.
        /// </summary>
        public static double HorizontalMargin { get; set; }
        /// <summary>
        /// Gets or sets vertical margin between the bottom left angle of the map and the location of drawing the ruler line.
        /// </summary>
        public static double VerticalMargin { get; set; }
        /// <summary>
        /// Gets or sets the screen width that is measured to calculate the ruler scale.
        /// </summary>
        public static double MinWidth { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapRulerBase" /> class with the specified map rendering logic.
        /// </summary>
        /// <param name="mapRender">The map rendering logic.</param>
        public MapRulerBase(MapRenderBase mapRender) {
            m_mapRender = mapRender;
        }

        /// <summary>
        /// Calculates all necassary parameters for drawing the ruler.
        /// </summary>
        /// <returns></returns>
        protected bool calc() {
            // Start HorizontalMargin right of the world's left edge, but never closer than
            // HorizontalMargin to the control edge when that world edge is off-screen.
            m_x1 = m_mapRender.Centre.LeftBorderX + HorizontalMargin;
            if (m_x1 < HorizontalMargin) {
                m_x1 = HorizontalMargin;
            }
            double? lon1 = m_mapRender.Centre.LongitudeFromX(m_x1);
            if (!lon1.HasValue) {
                m_x2 = 0;
                m_y = 0;
                return false;
            }
            // Measure across MinWidth pixels; the drawn line is later set to the rounded distance,
            // not to this width.
            double? lon2 = m_mapRender.Centre.LongitudeFromX(m_x1 + MinWidth);
            if (!lon2.HasValue) {
                m_x2 = 0;
                m_y = 0;
                return false;
            }
            // Place the line VerticalMargin above the control bottom, kept within the ±85° rows,
            // because LatitudeFromY returns null outside them.
            m_y = m_mapRender.Centre.ControlHeight - VerticalMargin;
            if (m_y > m_mapRender.Centre.BottomBorderY) {
                m_y = m_mapRender.Centre.BottomBorderY;
            } else if (m_y < m_mapRender.Centre.TopBorderY) {
                m_y = m_mapRender.Centre.TopBorderY;
            }
            double? lat = m_mapRender.Centre.LatitudeFromY(m_y);
            if (!lat.HasValue) {
                m_y = 0;
                return false;
            }

            // Latitudes south of -70 are raised to -70, and m_y is recomputed so the line sits at
            // the latitude actually measured.
            if (lat.Value < -70) {
                lat = -70;
            }
            m_y = m_mapRender.Centre.LatitudeToY(lat.Value);

            // Meters between the two points on one parallel, truncated to an int.
            int distance = (int) TilesCalculator.CalculateDistance(lat.Value, lon1.Value, lat.Value, lon2.Value);
            calcScale(distance);

            // The end point is where the rounded distance ends, so the line length matches the
            // label.
            var lonnext = TilesCalculator.GetNextLongitude(lat.Value, lon1.Value, m_scale);
            m_x2 = m_mapRender.Centre.LongitudeToX(lonnext);
            return true;
        }

        /// <summary>
        /// Calculates how many meters / feet / miles must be painted in the ruler.
        /// </summary>
        /// <param name="distance">Distance in meters.</param>
        protected void calcScale(int distance) {
            if (m_mapRender.Flags.IsMetric) {
                m_scale = round(distance);
            } else {
                // Below about one mile the label is in feet, otherwise in miles. m_scale is the
                // rounded value converted back to meters, e.g. 500 m → 1640 ft → 1000 ft → 304 m.
                if (distance < 1609.35) {
                    m_feet = (int)MapCentre.MetersToFeet(distance);
                    m_feet = round(m_feet);
                    m_scale = (int) MapCentre.FeetToMeters(m_feet);
                    m_miles = 0;
                } else {
                    m_miles = (int) MapCentre.MetersToMiles(distance);
                    m_miles = round(m_miles);
                    m_scale = (int) MapCentre.MilesToMeters(m_miles);
                    m_feet = 0;
                }
            }
        }

        /// <summary>
        /// Keeps only the leading digit: 87 → 80, 4567 → 4000. Values under 10 and from 100,000,000
        /// up are returned unchanged.
        /// </summary>
        private static int round(int value) {
            if (value < 10) {
                return value;
            }
            if (value < 100) {
                return value/10*10;
            }
            if (value < 1000) {
                return value/100*100;
            }
            if (value < 10000) {
                return value/1000*1000;
            }
            if (value < 100000) {
                return value/10000*10000;
            }
            if (value < 1000000) {
                return value/100000*100000;
            }
            if (value < 10000000) {
                return value/1000000*1000000;
            }
            if (value < 100000000) {
                return value/10000000*10000000;
            }
            return value;
        }

        protected string getText() {
            if (m_mapRender.Flags.IsMetric) {
                // Kilometres only above 1000, so exactly 1000 shows as meters; m_scale is already
                // rounded, so the integer division loses nothing.
                if (m_scale > 1000) {
                    return String.Format(MapRulerBase_Loca.Km, (m_scale/1000).ToString("N0"));
                }
                return String.Format(MapRulerBase_Loca.Meters, m_scale.ToString("N0"));
            }
            if (m_miles == 0) {
                return String.Format(MapRulerBase_Loca.Ft, m_feet.ToString("N0"));
            }
            return String.Format(MapRulerBase_Loca.Mi, m_miles.ToString("N0"));
        }
    }
}
