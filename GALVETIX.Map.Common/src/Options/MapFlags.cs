/*
 * Holds on/off switches for map display elements and the choice of measurement system, and saves
 * or loads them as XML. CopyFrom copies every value by a SerializeXml/DeserializeXml round trip
 * and then raises IsChanged. IsMetric turns SystemDefault into a concrete answer by reading the
 * Windows user's default locale through Kernel32, so that path needs Windows.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
  public class MapFlags : ChangeableConfiguration, ISerializeXml
  {
    /// <summary>
    /// A Windows-only native call that returns the user's default locale identifier, used by
    /// IsMetric.
    /// </summary>
    [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
    private static extern uint GetUserDefaultLCID(); //  Локальный идентификатор языка.

    #region ---   Construction   ---
    
    /// <summary>
    /// All display switches start on except ReadFilesAsynch and ShowDebug. The measurement system
    /// follows the system setting.
    /// </summary>
    public MapFlags()
    {
      this.ShowRuler = true;
      this.ShowZoomLevel = true;
      this.ShowDownloadCounter = true;
      this.ShowGlobeGrid = true;
      this.ShowBorders = true;
      this.ReadFilesAsynch = false;
      this.ShowCursorLocation = true;
      this.ShowBoundingBox = true;
      this.ShowLowerTilesBackground = true;
      this.ShowDebug = false;

      this.MeasurementSystem = MeasurementSystemsEnum.SystemDefault;
    }

    public MapFlags(String xmlSource)
      :this()
    {
      this.DeserializeXml(xmlSource);
    }
    #endregion ---   Construction   ---

    #region ---   Properties   ---

    public Boolean ShowRuler { get; set; }

    public Boolean ShowZoomLevel { get; set; }

    public Boolean ShowDownloadCounter { get; set; }

    public Boolean ShowGlobeGrid { get; set; }

    public Boolean ShowBorders { get; set; }

    public Boolean ReadFilesAsynch { get; set; }

    public Boolean ShowCursorLocation { get; set; }

    public Boolean ShowBoundingBox { get; set; }

    public Boolean ShowLowerTilesBackground { get; set; }

    public Boolean ShowDebug { get; set; }

    public MeasurementSystemsEnum MeasurementSystem { get; set; }

    public Boolean IsMetric
    {
      get
      {
        if (this.MeasurementSystem == MeasurementSystemsEnum.SystemDefault)
        {
          // Each such read sets the current thread's CurrentCulture to the user's default locale.
          // That also changes number formatting elsewhere on this thread, such as the decimal
          // separator in coordinate text.
          Thread.CurrentThread.CurrentCulture = new CultureInfo( (Int32)GetUserDefaultLCID() );
          // The region built from that locale gives the metric flag. A United States English
          // locale, for example, gives false.
          RegionInfo myRegInfo = new RegionInfo(Thread.CurrentThread.CurrentCulture.LCID);
          return myRegInfo.IsMetric;
        }
        else
        {
          // Any stored value other than Metric and SystemDefault gives false.
          return this.MeasurementSystem == MeasurementSystemsEnum.Metric;
        }
      }
    }
    #endregion ---   Properties   ---

    /// <summary>
    /// A null source is ignored with no event. Otherwise IsChanged is raised even when nothing
    /// differs.
    /// </summary>
    public void CopyFrom(MapFlags source)
    {
      if (source == null) { return; }
      this.DeserializeXml(source.SerializeXml("MapFlags"));

      OnIsChanged();
    }

    #region ---   ISerializeXml   ---

    public string SerializeXml(string title)
    {
      XmlDocument xDoc = new XmlDocument();

      XmlElement xRoot = xDoc.CreateElement(title);
      xDoc.AppendChild(xRoot);
      
      Xml_Helper.AddValue(xRoot, "ShowRuler", this.ShowRuler);
      Xml_Helper.AddValue(xRoot, "ShowZoomLevel", this.ShowZoomLevel);
      Xml_Helper.AddValue(xRoot, "ShowDownloadCounter", this.ShowDownloadCounter);
      Xml_Helper.AddValue(xRoot, "ShowGlobeGrid", this.ShowGlobeGrid);
      Xml_Helper.AddValue(xRoot, "ShowBorders", this.ShowBorders);
      Xml_Helper.AddValue(xRoot, "ReadFilesAsynch", this.ReadFilesAsynch);
      Xml_Helper.AddValue(xRoot, "ShowCursorLocation", this.ShowCursorLocation);
      Xml_Helper.AddValue(xRoot, "ShowBoundingBox", this.ShowBoundingBox);
      Xml_Helper.AddValue(xRoot, "ShowLowerTilesBackground", this.ShowLowerTilesBackground);
      Xml_Helper.AddValue(xRoot, "ShowDebug", this.ShowDebug);

      // The enum value is written by AddValue and read back as an integer, with 1 passed as the
      // GetValueInt argument.
      Xml_Helper.AddValue(xRoot, "MeasurementSystem", this.MeasurementSystem);

      return Xml_Helper.SerializeXml(xDoc);
    }

    public void DeserializeXml(string source)
    {
      XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

      this.ShowRuler = Xml_Helper.GetValueBool(navlog, "ShowRuler").Value;
      this.ShowZoomLevel = Xml_Helper.GetValueBool(navlog, "ShowZoomLevel").Value;
      this.ShowDownloadCounter = Xml_Helper.GetValueBool(navlog, "ShowDownloadCounter").Value;
      this.ShowGlobeGrid = Xml_Helper.GetValueBool(navlog, "ShowGlobeGrid").Value;
      this.ShowBorders = Xml_Helper.GetValueBool(navlog, "ShowBorders").Value;
      this.ReadFilesAsynch = Xml_Helper.GetValueBool(navlog, "ReadFilesAsynch").Value;
      this.ShowCursorLocation = Xml_Helper.GetValueBool(navlog, "ShowCursorLocation").Value;
      this.ShowBoundingBox = Xml_Helper.GetValueBool(navlog, "ShowBoundingBox").Value;
      this.ShowLowerTilesBackground = Xml_Helper.GetValueBool(navlog, "ShowLowerTilesBackground").Value;
      this.ShowDebug = Xml_Helper.GetValueBool(navlog, "ShowDebug").Value;

      // The cast does no range check, so any stored integer becomes a MeasurementSystemsEnum
      // value.
      this.MeasurementSystem = (MeasurementSystemsEnum)Xml_Helper.GetValueInt(navlog, "MeasurementSystem", 1).Value;
    }
    #endregion ---   ISerializeXml   ---
  }
}
