/*
 * Holds one decoded version 1 GPS block; ToString gives the tab-separated line that
 * ExternalMemoryV1.TxtDump writes after each offset, and DumpText gives a multi-line listing
 * without time or accuracy.
 */
using System;
using System.Text;

namespace GALVETIX.Swift.ExternalMemory.V1
{
  public class GpsInfoEntryV1 : ExtMemEntryV1
  {
    public double LatitudeElement { get; set; }
    public double LongitudeElement { get; set; }
    public double SpeedHor { get; set; }
    public double Direction { get; set; }
    /// <summary>
    /// Returns the byte-14 value that made Create treat the block as GPS, so it is non-zero for
    /// entries built there.
    /// </summary>
    public byte GpsAccuransy { get { return CRmc; } }

    public override string ToString()
    {
      return string.Format("{0}\tLatitude: {1:0.0000000}\tLongitude: {2:0.0000000}\tSpeed: {3}\tDirection: {4}\tGPS level: {5}"
        , DatetimeInfo
        , LatitudeElement
        , LongitudeElement
        , SpeedHor
        , Direction
        , CRmc);
    }

    public string DumpText()
    {
      var sb = new StringBuilder();
      sb.AppendLine(GetType().Name);
      sb.AppendLine(string.Format("Latitude: {0}", LatitudeElement));
      sb.AppendLine(string.Format("Longitude: {0}", LongitudeElement));
      sb.AppendLine(string.Format("Speed: {0}", SpeedHor));
      sb.AppendLine(string.Format("Direction: {0}", Direction));

      return sb.ToString();
    }
  }
}
