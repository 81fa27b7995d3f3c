/*
 * Holds an application key for a group of tile sources and saves or loads it as XML. TileGroup
 * starts at the enum's zero value, and AppKey starts as null until it is set or loaded.
 */
namespace GALVETIX.Map.Common.Options
{
    using GALVETIX.Common.Helpers;
    using GALVETIX.Common.Interfaces;

    using System;
    using System.Xml;

    public class MapAppKeyForTileSourceGroup : ISerializeXml
    {
        public MapAppKeyForTileSourceGroup()
        {
        }

        public MapAppKeyForTileSourceGroup(String xmlSource)
            : this()
        {
            this.DeserializeXml(xmlSource);
        }

        public TileSourceGroupEnum TileGroup { get; set; }
        public String AppKey { get; set; }
        
        #region ---   ISerializeXml   ---

        public string SerializeXml(string title)
        {
            XmlDocument xDoc = new XmlDocument();

            XmlElement xRoot = xDoc.CreateElement(title);
            xDoc.AppendChild(xRoot);

            Xml_Helper.AddValue(xRoot, "TileGroup", this.TileGroup);
            Xml_Helper.AddValue(xRoot, "AppKey", this.AppKey);

            return Xml_Helper.SerializeXml(xDoc);
        }

        public void DeserializeXml(string source)
        {
            XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

            // The stored integer is cast straight to TileSourceGroupEnum, with no check that a
            // matching member exists.
            this.TileGroup = (TileSourceGroupEnum)Xml_Helper.GetValueInt(navlog, "TileGroup", -1).Value;
            this.AppKey = Xml_Helper.GetValueStr(navlog, "AppKey");
        }
        #endregion ---   ISerializeXml   ---
    }
}
