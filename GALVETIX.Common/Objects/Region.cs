using System.Collections.Generic;
using System.Windows;

namespace GALVETIX.Common.Objects
{
    /// <summary>
    /// A named map region as files hold it (see <see cref="Helpers.GeoHelper"/>): a polygon of
    /// points, or a circle of <see cref="Radius"/> kilometres around <see cref="CentralPoint"/>,
    /// whose points then outline the circle. Points carry the longitude in X and the latitude in Y.
    /// </summary>
    public class Region
    {
        public Region()
        {
            Name = string.Empty;
            Points = new List<Point>();
        }

        public string Name { get; set; }

        public bool IsRadial { get; set; }

        /// <summary>
        /// Radius of a circular region, in kilometres.
        /// </summary>
        public double Radius { get; set; }

        public Point CentralPoint { get; set; }

        public List<Point> Points { get; private set; }
    }
}
