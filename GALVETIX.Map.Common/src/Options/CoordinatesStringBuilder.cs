/*
 * Formats latitude and longitude as text in one of three forms: decimal degrees, degrees with
 * decimal minutes, or degrees-minutes-seconds. It can also add hemisphere letters. GetText calls
 * GetLatitudeText and GetLongitudeText, then getNSEWLocationText joins the two parts. Each of
 * those methods picks a hemisphere letter when NSEW is on, then builds the number with
 * getStringValue and places the letter with getNSEWText. The format settings are saved and loaded
 * as XML. CopyFrom copies every setting by a SerializeXml/DeserializeXml round trip and then
 * raises IsChanged. Numbers are formatted with the current thread's culture, so the decimal
 * separator follows it.
 */
using System;
using System.Xml;

using GALVETIX.Common.Helpers;
using GALVETIX.Common.Interfaces;

namespace GALVETIX.Map.Common.Options
{
  public class CoordinatesStringBuilder : ChangeableConfiguration, ISerializeXml
  {
    /// <summary>
    /// With these defaults, GetText(55.7558, 37.6173) gives N55°45'20.88" E037°37'02.28" (with a
    /// period as the decimal separator). For the longitude, 37.6173 × 3600 = 135422.28 s, which is
    /// 37° with 2222.28 s left, or 37' and 2.28".
    /// </summary>
    public CoordinatesStringBuilder()
      : base()
    {
      this.NSEW = true;
      this.NSEWFirst = true;
      this.Minutes = true;
      this.Seconds = true;
      this.Delimiter = ", ";
      this.NSEWDelimiter  = " ";

      this.DegreesSign = "°";
      this.MinutesSign = "'";
      this.SecondsSign = "\"";

      this.SecondsDecimals = 2;
    }

    /// <summary>
    /// The defaults are set first, then every property is overwritten from the XML.
    /// </summary>
    public CoordinatesStringBuilder(String xmlSource)
      : this()
    {
      this.DeserializeXml(xmlSource);
    }
    
    /// <summary>
    /// A null source is ignored and raises no event. Otherwise IsChanged is raised even when no
    /// value differs.
    /// </summary>
    public void CopyFrom(CoordinatesStringBuilder source)
    {
      if (source == null) { return; }
      this.DeserializeXml(source.SerializeXml("CoordinatesStringBuilder"));

      this.OnIsChanged();
    }

    public bool NSEW { get; set; }

    public bool NSEWFirst { get; set; }

	public bool Minutes { get; set; }

    public bool Seconds { get; set; }

    public String Delimiter { get; set; }

    public String NSEWDelimiter { get; set; }

	public string DegreesSign { get; set; }

	public string MinutesSign { get; set; }

	public string SecondsSign { get; set; }

    /// <summary>
    /// getStringValue clamps this to 0..5 and writes the clamped value back, but only when Seconds
    /// is on.
    /// </summary>
    public Int32 SecondsDecimals { get; set; }
    
    public String GetText(double latitude, double longitude)
    {
      String regionLat = this.GetLatitudeText(latitude);
      String regionLong = this.GetLongitudeText(longitude);

      return this.getNSEWLocationText(regionLat, regionLong);
    }

    public String GetLatitudeText(double latitude)
    {
      String hemisphere = String.Empty;

      if (this.NSEW)
      {
        // Exactly 0, ±90, values beyond those limits, and NaN get a single space instead of a
        // letter.
        if (latitude > 0 && latitude < 90)
        {
          hemisphere = "N";
        }
        else if (latitude < 0 && latitude > -90)
        {
          hemisphere = "S";
        }
        else
        {
          hemisphere = " ";
        }

        // The minus is dropped, so only the letter shows the side. With NSEW off, the minus stays
        // on the degrees.
        latitude = Math.Abs(latitude);
      }

      // "00" pads latitude degrees to two digits; longitude uses "000" for three.
      var latitudeStr = this.getStringValue(latitude, "00");

      return this.getNSEWText(hemisphere, latitudeStr);
    }

    public String GetLongitudeText(double longitude)
    {
      String hemisphere = String.Empty;

      if (this.NSEW)
      {
        // Same rule as latitude, with ±180 as the limit: 0, ±180 and beyond get a space.
        if (longitude > 0 && longitude < 180)
        {
          hemisphere = "E";
        }
        else if (longitude < 0 && longitude > -180)
        {
          hemisphere = "W";
        }
        else
        {
          hemisphere = " ";
        }

        longitude = Math.Abs(longitude);
      }

      var lngStr = this.getStringValue(longitude, "000");

      return this.getNSEWText(hemisphere, lngStr);
    }

    private String getStringValue(double value, String degreesForm)
    {
      if (this.Seconds)
      {
        // The clamp changes the property itself, so a later SerializeXml stores the clamped value.
        if (this.SecondsDecimals < 0) { this.SecondsDecimals = 0; }
        else if (this.SecondsDecimals > 5) { this.SecondsDecimals = 5; }

        // Minutes and seconds are unsigned, so only the degree part carries a minus, even when it is
        // 0 (-0.5 gives -00°30'00.00"); a value that rounds to 0 gets none. The seconds are
        // rounded as a whole first, so 59.999" carries into the minutes and degrees. Example:
        // 55.7558 gives 200720.88 seconds: 55 degrees, 45 minutes and 20.88 seconds, 55°45'20.88".
        var s = Math.Round(Math.Abs(value) * 3600.0, this.SecondsDecimals);
        var d = (value < 0 && s > 0 ? "-" : "") + ((int)(s / 3600.0)).ToString(degreesForm);
        // The seconds left after whole degrees, in minutes. They are truncated to an int for
        // output, and the rest is carried by ss.
        var m = (s % 3600.0) / 60.0;
        var ss = s % 60.0;
        var secondsForm = "00";
        if (this.SecondsDecimals > 0)
        {
          // For SecondsDecimals 2, ".".PadRight(3, '0') is ".00", so the seconds format becomes
          // "00.00".
          secondsForm = secondsForm + ".".PadRight(this.SecondsDecimals + 1, '0');
        }

        return String.Format("{0}{1}{2}{3}{4}{5}", d, this.DegreesSign, ((int)m).ToString("00"), this.MinutesSign, ss.ToString(secondsForm), this.SecondsSign);
      }
      else if (this.Minutes)
      {
        // Rounded as a whole first, as the seconds above, so 59.999995' carries into the degrees.
        var mm = Math.Round(Math.Abs(value) * 60.0, 5);
        var d = (value < 0 && mm > 0 ? "-" : "") + ((int)(mm / 60.0)).ToString(degreesForm);
        var ms = mm % 60.0;

        // Minutes are shown zero-padded to two integer digits with five decimals, matching the
        // rounding above.
        return String.Format("{0}{1}{2}{3}", d, this.DegreesSign, ms.ToString("00.00000"), this.MinutesSign);
      }

      // Decimal degrees with six decimals keep their sign. For example, -5.5 with "000" gives
      // -005.500000.
      return value.ToString(degreesForm + ".000000");
    }
    
    private string getNSEWLocationText(string latitude, string longitude)
    {
      // The separator depends on the mode: Delimiter without hemisphere letters, NSEWDelimiter
      // with them.
      if (!this.NSEW)
      {
        return String.Format("{0}{1}{2}", latitude, this.Delimiter, longitude);
      }
      else
      {
        return String.Format("{0}{1}{2}", latitude, this.NSEWDelimiter, longitude);
      }
    }

    private String getNSEWText(String hemisphere, String latitude)
    {
      if (!this.NSEW)
      {
        return String.Format("{0}", latitude);
      }

      // NSEWFirst puts the letter before the number (N55°…); otherwise it goes after (55°…N).
      if (this.NSEWFirst)
      {
        return String.Format("{0}{1}", hemisphere, latitude);
      }
      else
      {
        return String.Format("{0}{1}", latitude, hemisphere);
      }
    }

    #region ---   ISerializeXml   ---
    /// <summary>
    /// Writes every setting as a child of a root element named by title. DeserializeXml reads the
    /// same child names back.
    /// </summary>
    public string SerializeXml(string title)
    {
      XmlDocument xDoc = new XmlDocument();

      XmlElement xRoot = xDoc.CreateElement(title);
      xDoc.AppendChild(xRoot);

      Xml_Helper.AddValue(xRoot, "NSEW", this.NSEW);
      Xml_Helper.AddValue(xRoot, "NSEWFirst", this.NSEWFirst);
      Xml_Helper.AddValue(xRoot, "Minutes", this.Minutes);
      Xml_Helper.AddValue(xRoot, "Seconds", this.Seconds);
      Xml_Helper.AddValue(xRoot, "Delimiter", this.Delimiter);
      Xml_Helper.AddValue(xRoot, "NSEWDelimiter", this.NSEWDelimiter);
      Xml_Helper.AddValue(xRoot, "DegreesSign", this.DegreesSign);
      Xml_Helper.AddValue(xRoot, "MinutesSign", this.MinutesSign);
      Xml_Helper.AddValue(xRoot, "SecondsSign", this.SecondsSign);
      Xml_Helper.AddValue(xRoot, "SecondsDecimals", this.SecondsDecimals);
      return Xml_Helper.SerializeXml(xDoc);
    }

    public void DeserializeXml(string source)
    {
      XmlNode navlog = Xml_Helper.LoadXmlDocum(source).FirstChild;

      this.NSEW = Xml_Helper.GetValueBool(navlog, "NSEW").Value;
      this.NSEWFirst = Xml_Helper.GetValueBool(navlog, "NSEWFirst").Value;
      this.Minutes = Xml_Helper.GetValueBool(navlog, "Minutes").Value;
      this.Seconds = Xml_Helper.GetValueBool(navlog, "Seconds").Value;
      this.Delimiter = Xml_Helper.GetValueStr(navlog, "Delimiter");
      this.NSEWDelimiter = Xml_Helper.GetValueStr(navlog, "NSEWDelimiter");
      this.DegreesSign = Xml_Helper.GetValueStr(navlog, "DegreesSign");
      this.MinutesSign = Xml_Helper.GetValueStr(navlog, "MinutesSign");
      this.SecondsSign = Xml_Helper.GetValueStr(navlog, "SecondsSign");
      this.SecondsDecimals = Xml_Helper.GetValueInt(navlog, "SecondsDecimals", 1).Value;
    }
    #endregion ---   ISerializeXml   ---
	}
}
