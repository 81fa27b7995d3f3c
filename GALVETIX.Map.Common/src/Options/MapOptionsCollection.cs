/*
 * Holds the list of per-map options along with the cache root directory and tile expiry days they
 * share, and saves or loads all of it as XML. Init adds one entry for each predefined tile source
 * that the list lacks, so a loaded list can be completed with defaults.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
  public class MapOptionsCollection : ISerializeXml
  {
    /// <summary>
    /// Both this initializer and the constructor set 30, so a new collection always starts at 30
    /// days.
    /// </summary>
    public Int32 ExpireTilesDays { get; set; } = 30;

    public MapOptionsCollection()
    {
      this.RootCacheDirectory = String.Empty;
      this.ExpireTilesDays = 30;

      this.Maps = new List<MapOptions>();
    }

    public MapOptionsCollection(String xmlSource)
      : this()
    {
      this.DeserializeXml(xmlSource);
    }

    /// <summary>
    /// Базовый путь
    /// </summary>
    public String RootCacheDirectory { get; set; }
    
    public List<MapOptions> Maps { get; set; }

    #region ---   ISerializeXml   ---

    /// <summary>
    /// A null instance throws. Existing entries keep their settings and are matched only by
    /// TileSource. A missing predefined source gets a new MapOptions titled with the enum member's
    /// name. Running Init again adds nothing further.
    /// </summary>
    public static void Init(MapOptionsCollection instance)
    {
      if (instance.Maps == null)
      {
        instance.Maps = new List<MapOptions>();
      }

      foreach (var val in Enum.GetValues(typeof(TileSourceEnum)))
      {
        TileSourceEnum tileSource = (TileSourceEnum)val;

        if (MapOptions.IsTileSourcePredefined(tileSource))
        {
          var template = instance.Maps.Find(x => x.TileSource == tileSource);

          if (template == null)
          {
            template = new MapOptions();
            template.TileSource = tileSource;
            template.Title = tileSource.ToString();
            instance.Maps.Add(template);
          }
        }
      }
    }

    public string SerializeXml(string title)
    {
      XmlDocument xDoc = new XmlDocument();

      XmlElement xRoot = xDoc.CreateElement(title);
      xDoc.AppendChild(xRoot);

      Xml_Helper.AddValue(xRoot, "RootCacheDirectory", this.RootCacheDirectory);
      Xml_Helper.AddValue(xRoot, "ExpireTilesDays", this.ExpireTilesDays);
      // Each MapOptions is written as one item of the "Maps" list. DeserializeXml rebuilds each
      // item from its own XML string.
      Xml_Helper.AddListOfObjects(xRoot, "Maps", this.Maps);

      return Xml_Helper.SerializeXml(xDoc);
    }

    public void DeserializeXml(string source)
    {
      XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

      this.RootCacheDirectory = Xml_Helper.GetValueStr(navlog, "RootCacheDirectory");
      this.ExpireTilesDays = Xml_Helper.GetValueInt(navlog, "ExpireTilesDays", 30).Value;

      if (this.Maps == null) { this.Maps = new List<MapOptions>(); }
      // Loading replaces the previous entries rather than merging with them.
      this.Maps.Clear();
      List<string> list = Xml_Helper.GetListXmlObjects(navlog, "Maps");
      foreach (var str in list)
      {
        this.Maps.Add(new MapOptions(str));
      }
    }
    #endregion ---   ISerializeXml   ---
  }
}
