using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Tile row and column range, stored as four integer elements; all limits are 0 by default.
    /// Nothing checks that a minimum is not above its maximum.
    /// </summary>
    public class MapTileMatrixLimits : ISerializeXml
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileMatrixLimits"/> class.
        /// </summary>
        public MapTileMatrixLimits()
        {
            this.MinTileRow = 0;
            this.MaxTileRow = 0;
            this.MinTileCol = 0;
            this.MaxTileCol = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTileMatrixLimits"/> class.
        /// </summary>
        /// <param name="xmlSource">The XML source.</param>
        public MapTileMatrixLimits(string xmlSource) : this()
        {
            // Chained to this(), so all limits are 0 before the XML is read.
            this.DeserializeXml(xmlSource);
        }

        /// <summary>
        /// Gets or sets the min TILE row.
        /// </summary>
        /// <value>The min TILE row.</value>
        public int MinTileRow { get; set; }
        /// <summary>
        /// Gets or sets the max TILE row.
        /// </summary>
        /// <value>The max TILE row.</value>
        public int MaxTileRow { get; set; }
        /// <summary>
        /// Gets or sets the min TILE col.
        /// </summary>
        /// <value>The min TILE col.</value>
        public int MinTileCol { get; set; }
        /// <summary>
        /// Gets or sets the max TILE col.
        /// </summary>
        /// <value>The max TILE col.</value>
        public int MaxTileCol { get; set; }
        #region ISerializeXml Members

        public string SerializeXml(string title)
        {
            XmlDocument docum = new XmlDocument();
            XmlElement root = docum.CreateElement(title);
            docum.AppendChild(root);

            #region Optimization

            Xml_Helper.AddValue(root, "MinTileRow", this.MinTileRow);
            Xml_Helper.AddValue(root, "MaxTileRow", this.MaxTileRow);
            Xml_Helper.AddValue(root, "MinTileCol", this.MinTileCol);
            Xml_Helper.AddValue(root, "MaxTileCol", this.MaxTileCol);

            #endregion

            return Xml_Helper.SerializeXml(docum);
        }

        public void DeserializeXml(string source)
        {
            // The root element's name is not checked against the title used when saving.
            XmlNode root = Xml_Helper.LoadXmlDocum(source).FirstChild;

            // Element names must match SerializeXml; 0 is passed as the fallback for each.
            this.MinTileRow = Xml_Helper.GetValueInt(root, "MinTileRow", 0).Value;
            this.MaxTileRow = Xml_Helper.GetValueInt(root, "MaxTileRow", 0).Value;
            this.MinTileCol = Xml_Helper.GetValueInt(root, "MinTileCol", 0).Value;
            this.MaxTileCol = Xml_Helper.GetValueInt(root, "MaxTileCol", 0).Value;
        }



        #endregion
    }
}
