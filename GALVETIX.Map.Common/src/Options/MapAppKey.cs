using System;
using System.Xml;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
  /// <summary>
  /// Pairs a tile source with an application key string and saves or loads both as XML. A new
  /// instance starts with UNDEFINED and an empty key.
  /// </summary>
  public class MapAppKey : ISerializeXml
  {
    #region ---   Fields   ---

    private TileSourceEnum m_tileSource = TileSourceEnum.UNDEFINED;
    private String m_appKey = String.Empty;

    #endregion ---   Fields   ---

    #region ---   Construction   ---

    public MapAppKey()
    {
    }

    public MapAppKey(String xmlSource)
      : this()
    {
      this.DeserializeXml(xmlSource);
    }
    #endregion ---   Construction   ---

    #region ---   Properties   ---

    public TileSourceEnum TileSource
    {
      get { return this.m_tileSource; }
      set { this.m_tileSource = value; }
    }

    public String AppKey
    {
      get { return this.m_appKey; }
      set { this.m_appKey = value; }
    }

    #endregion ---   Properties   ---

    #region ---   ISerializeXml   ---
    public string SerializeXml(string title)
    {
      XmlDocument xDoc = new XmlDocument();

      XmlElement xRoot = xDoc.CreateElement(title);
      xDoc.AppendChild(xRoot);

      // The enum value is written by AddValue and read back below as an integer cast to
      // TileSourceEnum.
      Xml_Helper.AddValue(xRoot, "TileSource", this.TileSource);
      Xml_Helper.AddValue(xRoot, "AppKey", this.AppKey);

      return Xml_Helper.SerializeXml(xDoc);
    }

    public void DeserializeXml(string source)
    {
      XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

      // The cast does no range check, so any stored integer becomes a TileSourceEnum value, even
      // one with no named member.
      this.TileSource = (TileSourceEnum)Xml_Helper.GetValueInt(navlog, "TileSource", -1).Value;
      this.AppKey = Xml_Helper.GetValueStr(navlog, "AppKey");
    }
    #endregion ---   ISerializeXml   ---
  }
}
