using System.Xml;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
    /// <summary>
    /// Tile-service connection settings, stored as three string elements under one root.
    /// </summary>
    public class MapWmtsParameters : ISerializeXml
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapWmtsParameters"/> class.
        /// </summary>
        public MapWmtsParameters()
        {
            // Empty strings rather than null, so a fresh instance serializes and compares without
            // null checks.
            this.ServiceTitle = string.Empty;
            this.ServiceUrl = string.Empty;
            this.SelectedLayerIdentifier = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MapWmtsParameters"/> class.
        /// </summary>
        /// <param name="xmlSource">Name of the XML source.</param>
        public MapWmtsParameters(string xmlSource) : this()
        {
            // Chained to this(), so the properties start empty before the XML is read.
            DeserializeXml(xmlSource);
        }

        /// <summary>
        /// Gets or sets the service title.
        /// </summary>
        /// <value>The service title.</value>
        public string ServiceTitle { get; set; }

        /// <summary>
        /// Gets or sets the service URL.
        /// </summary>
        /// <value>The service URL.</value>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// Gets or sets the selected layer identifier.
        /// </summary>
        /// <value>The selected layer identifier.</value>
        public string SelectedLayerIdentifier { get; set; }

        #region ISerializeXml Members

        public string SerializeXml(string title)
        {
            XmlDocument docum = new XmlDocument();
            XmlElement root = docum.CreateElement(title);
            docum.AppendChild(root);

            #region Optimization

            Xml_Helper.AddValue(root, "ServiceTitle", this.ServiceTitle);
            Xml_Helper.AddValue(root, "ServiceUrl", this.ServiceUrl);
            Xml_Helper.AddValue(root, "SelectedLayerIdentifier", this.SelectedLayerIdentifier);

            #endregion

            return Xml_Helper.SerializeXml(docum);
        }

        public void DeserializeXml(string source)
        {
            // The root element's name is not checked; element names must match those written in
            // SerializeXml.
            XmlNode root = Xml_Helper.LoadXmlDocum(source).FirstChild;

            this.ServiceTitle = Xml_Helper.GetValueStr(root, "ServiceTitle");
            this.ServiceUrl = Xml_Helper.GetValueStr(root, "ServiceUrl");
            this.SelectedLayerIdentifier = Xml_Helper.GetValueStr(root, "SelectedLayerIdentifier");
        }

        #endregion
    }
}
