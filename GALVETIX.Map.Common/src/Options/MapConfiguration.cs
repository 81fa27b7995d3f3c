/*
 * Gathers map options, flags, coordinate formatting and the map list into one configuration. It
 * has two ways to persist: ISerializeXml, where each part is nested as its own XML string, and
 * XmlSerializer, which reads and writes a whole file. CopyFrom copies Options, Flags and
 * CoordinatesBuilder into the existing objects but leaves MapsList untouched.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
  public class MapConfiguration : ISerializeXml
  {
    public MapConfiguration()
    {
      this.Options = new MapOptions();
      this.Flags = new MapFlags();
      this.CoordinatesBuilder = new CoordinatesStringBuilder();
      // MapsList stays null until DeserializeXml creates it or a caller assigns one.
      this.MapsList = null;
    }

    public MapConfiguration(String xmlSource)
      : this()
    {
      // A null, empty or whitespace source leaves all defaults in place.
      if (!String.IsNullOrWhiteSpace(xmlSource))
      {
        this.DeserializeXml(xmlSource);
      }
    }
    
    public MapOptions Options { get; set; }

    public MapFlags Flags { get; set; }

    public CoordinatesStringBuilder CoordinatesBuilder { get; set; }

    public MapOptionsCollection MapsList { get; set; }
    
    public void CopyFrom(MapConfiguration source)
    {
      if (source == null) { return; }

      // Values are copied into the existing objects rather than replacing them, so holders of
      // those references and IsChanged subscribers see the update.
      this.Options.CopyFrom(source.Options);
      this.Flags.CopyFrom(source.Flags);
      this.CoordinatesBuilder.CopyFrom(source.CoordinatesBuilder);
    }

    #region ---   Xml   ---

    /// <summary>
    /// A null instance writes nothing. FileMode.Create replaces any existing file.
    /// </summary>
    public static void XmlSaveToFile(String fileName, MapConfiguration istance)
    {
      if (istance == null) { return; }

      XmlSerializer ser = new XmlSerializer(typeof(MapConfiguration));

      using (Stream fStream = new FileStream(fileName, FileMode.Create))
      {
        ser.Serialize(fStream, istance);
      }
    }

    /// <summary>
    /// Returns null when the file does not exist.
    /// </summary>
    public static MapConfiguration XmlReadFromFile(String fileName)
    {
      MapConfiguration istance = null;
      if (File.Exists(fileName))
      {
        XmlSerializer ser = new XmlSerializer(typeof(MapConfiguration));

        using (Stream reader = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
          istance = (MapConfiguration)ser.Deserialize(reader);
        }
      }

      return istance;
    }
    #endregion ---   Xml   ---

    #region ---   ISerializeXml   ---
    public string SerializeXml(string title)
    {
      XmlDocument xDoc = new XmlDocument();

      XmlElement xRoot = xDoc.CreateElement(title);
      xDoc.AppendChild(xRoot);

      Xml_Helper.AddValue(xRoot, "Options", this.Options);
      Xml_Helper.AddValue(xRoot, "Flags", this.Flags);
      Xml_Helper.AddValue(xRoot, "CoordinatesBuilder", this.CoordinatesBuilder);
      Xml_Helper.AddValue(xRoot, "MapsList", this.MapsList);

      return Xml_Helper.SerializeXml(xDoc);
    }

    /// <summary>
    /// Unlike CopyFrom, this replaces all four parts with new objects. Handlers attached to the old
    /// Flags or CoordinatesBuilder are therefore not on the new ones.
    /// </summary>
    public void DeserializeXml(string source)
    {
      XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

      this.Options = new MapOptions(Xml_Helper.GetXmlObject(navlog, "Options"));
      this.Flags = new MapFlags(Xml_Helper.GetXmlObject(navlog, "Flags"));
      this.CoordinatesBuilder = new CoordinatesStringBuilder(Xml_Helper.GetXmlObject(navlog, "CoordinatesBuilder"));
      this.MapsList = new MapOptionsCollection(Xml_Helper.GetXmlObject(navlog, "MapsList"));
    }
    #endregion ---   ISerializeXml   ---
  }
}
