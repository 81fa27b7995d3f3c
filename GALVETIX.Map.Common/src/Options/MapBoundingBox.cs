using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;


namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Represents the bounding box.
    /// MSDN source.
    /// http://msdn.microsoft.com/en-us/library/bb259689.aspx#BBox_Parameter_Rules
    /// </summary>
    public class MapBoundingBox : ISerializeXml
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapBoundingBox"/> class.
        /// </summary>
        public MapBoundingBox()
        {
            LowerCornerLat = 0;
            LowerCornerLon = 0;
            UpperCornerLat = 0;
            UpperCornerLon = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapBoundingBox"/> class.
        /// </summary>
        /// <param name="xmlSource">The XML source.</param>
        public MapBoundingBox(string xmlSource)
        {
            // Every corner comes from the XML, so nothing needs setting first. Each missing
            // element gets the fallback 0 passed below.
            this.DeserializeXml(xmlSource);
        }

        /// <summary>
        /// Gets or sets the lower corner lat.
        /// </summary>
        /// <value>The lower corner lat.</value>
        public double LowerCornerLat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the lower corner lon.
        /// </summary>
        /// <value>The lower corner lon.</value>
        public double LowerCornerLon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the upper corner lat.
        /// </summary>
        /// <value>The upper corner lat.</value>
        public double UpperCornerLat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the upper corner lon.
        /// </summary>
        /// <value>The upper corner lon.</value>
        public double UpperCornerLon
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty.
        /// </summary>
        /// <value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty
        {
            get
            {
                // Empty only when all four corners are NaN or within ±0.0000005 of zero. A box
                // that really spans 0..0 in both axes also counts as empty.
                return isEmptyFloat(LowerCornerLat) &&
                       isEmptyFloat(LowerCornerLon) &&
                       isEmptyFloat(UpperCornerLat) &&
                       isEmptyFloat(UpperCornerLon);
            }
        }

        /// <summary>
        /// Determines whether [is point in box] [the specified lat].
        /// </summary>
        /// <param name="lat">The lat.</param>
        /// <param name="lon">The lon.</param>
        /// <returns>
        ///   <c>true</c> if [is point in box] [the specified lat]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsPointInBox(double lat, double lon)
        {
            // Both bounds are inclusive, so a point on an edge or corner is inside. The lower
            // corner must hold the smaller lat and lon; if LowerCornerLon > UpperCornerLon, no
            // point matches.
            return lat >= LowerCornerLat && lat <= UpperCornerLat && lon >= LowerCornerLon && lon <= UpperCornerLon;
        }


        /// <summary>
        /// Intersectses the with.
        /// </summary>
        /// <param name="bounds">The bounds.</param>
        /// <returns></returns>
        public bool IntersectsWith(MapBoundingBox bounds)
        {
            // The argument is dereferenced, so a null bounds throws NullReferenceException.
            return IntersectsWith(bounds.LowerCornerLat, bounds.LowerCornerLon, bounds.UpperCornerLat, bounds.UpperCornerLon);
        }

        /// <summary>
        /// Intersectses the with.
        /// </summary>
        /// <param name="minLat">The min lat.</param>
        /// <param name="minLon">The min lon.</param>
        /// <param name="maxLat">The max lat.</param>
        /// <param name="maxLon">The max lon.</param>
        /// <returns></returns>
        public bool IntersectsWith(double minLat, double minLon, double maxLat, double maxLon)
        {
            //http://stackoverflow.com/questions/5388473/how-to-determine-if-rectangles-intersect


            double WidthThis = UpperCornerLat - LowerCornerLat;
            // "Width" is the latitude span and "Height" the longitude span, despite the names.
            double HeightThis = UpperCornerLon - LowerCornerLon;
            double WidthOther = maxLat - minLat;
            double HeightOther = maxLon - minLon;

            // Reduces to minLon < UpperCornerLon, LowerCornerLon < maxLon, maxLat > LowerCornerLat
            // and UpperCornerLat > minLat. All tests are strict, so boxes that only touch do not
            // intersect. Example: this box is 0..10 in both axes and the other is 10..20; the test
            // 10 > 10 fails, so the result is false.
            return (minLon < LowerCornerLon + HeightThis
                    && LowerCornerLon < minLon + HeightOther
                    && maxLat > UpperCornerLat - WidthThis
                    && UpperCornerLat > maxLat - WidthOther);
        }

        /// <summary>
        /// Values within ±0.0000005 of zero, such as 0.0000004, and NaN all count as empty.
        /// </summary>
        private static bool isEmptyFloat(double value)
        {
            if (double.IsNaN(value))
            {
                return true;
            }

            if (value > -0.0000005 && value < 0.0000005)
            {
                return true;
            }

            return false;
        }

        #region ISerializeXml Members

        /// <summary>
        /// The title becomes the root element name, so it must be a valid XML name or CreateElement
        /// throws XmlException. The element names written here must match those read in
        /// DeserializeXml.
        /// </summary>
        public string SerializeXml(string title)
        {
            XmlDocument docum = new XmlDocument();
            XmlElement root = docum.CreateElement(title);
            docum.AppendChild(root);

            #region Optimization

            Xml_Helper.AddValue(root, "LowerCornerLat", LowerCornerLat);
            Xml_Helper.AddValue(root, "LowerCornerLon", LowerCornerLon);          
            Xml_Helper.AddValue(root, "UpperCornerLat", UpperCornerLat);
            Xml_Helper.AddValue(root, "UpperCornerLon", UpperCornerLon);            

            #endregion

            return Xml_Helper.SerializeXml(docum);
        }

        public void DeserializeXml(string source)
        {
            // Whatever the document's first child is serves as the root; its name is not checked
            // against the title used when saving.
            XmlNode root = Xml_Helper.LoadXmlDocum(source).FirstChild;

            // Renaming any element here or in SerializeXml makes previously saved boxes load with
            // the fallback 0.
            LowerCornerLat = Xml_Helper.GetValueDouble(root, "LowerCornerLat", 0).Value;
            LowerCornerLon = Xml_Helper.GetValueDouble(root, "LowerCornerLon", 0).Value;
            UpperCornerLat = Xml_Helper.GetValueDouble(root, "UpperCornerLat", 0).Value;
            UpperCornerLon = Xml_Helper.GetValueDouble(root, "UpperCornerLon", 0).Value;
        }

        #endregion
    }
}
