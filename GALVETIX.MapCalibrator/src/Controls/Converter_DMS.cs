/*
 * Edits a point as degrees, minutes, seconds and milliseconds per axis in eight KeyEditor fields,
 * with the hemisphere kept on each degree editor's Negative flag. GetResult sums the parts into
 * signed decimal degrees. SetValue splits a decimal value back into parts by truncation, so
 * anything finer than one millisecond of arc is dropped on the way in.
 */
using System;
using System.Windows.Forms;
using NS.Controls.KeyEditorAddons;

namespace GALVETIX.MapCalibrator.Controls
{
    public partial class Converter_DMS : UserControl, IConvert
    {
        public Converter_DMS()
        {
            InitializeComponent();
            // Degree editors get the Coordinates phase plus a hemisphere choice, NS for latitude
            // and WE for longitude; minute and second editors get _0_59 and millisecond editors
            // get _All.
            LatDegreeEditor.phasesAssignment(KeyEditor.PhasesType.Coordinates, KeyEditor.EditorLocations.DMS, KeyEditor.DMS.NS);
            LatMinuteEditor.phasesAssignment(KeyEditor.PhasesType._0_59, KeyEditor.EditorLocations.DMS);
            LatSecondEditor.phasesAssignment(KeyEditor.PhasesType._0_59, KeyEditor.EditorLocations.DMS);
            LatMSecEditor.phasesAssignment(KeyEditor.PhasesType._All, KeyEditor.EditorLocations.DMS);
            LonDegreeEditor.phasesAssignment(KeyEditor.PhasesType.Coordinates, KeyEditor.EditorLocations.DMS, KeyEditor.DMS.WE);
            LonMinuteEditor.phasesAssignment(KeyEditor.PhasesType._0_59, KeyEditor.EditorLocations.DMS);
            LonSecondEditor.phasesAssignment(KeyEditor.PhasesType._0_59, KeyEditor.EditorLocations.DMS);
            LonMSecEditor.phasesAssignment(KeyEditor.PhasesType._All, KeyEditor.EditorLocations.DMS);
        }

        #region IConvert Members

        public GeoPoint GetResult()
        {
            int lat_deg = Convert.ToInt32(LatDegreeEditor.Value);
            int lat_min = Convert.ToInt32(LatMinuteEditor.Value);
            int lat_sec = Convert.ToInt32(LatSecondEditor.Value);
            int lat_msec = Convert.ToInt32(LatMSecEditor.Value);
            // Math.Abs drops any sign Value carries, so the sign is applied once from Negative;
            // e.g. 10° 30' 15" 500 ms gives 10 + 0.5 + 0.0041667 + 0.0001389 = 10.5043056.
            double latitude = Math.Abs(lat_deg) + lat_min / 60.0 + lat_sec / 3600.0 + lat_msec / 3600000.0;
            // The sign comes from the hemisphere, which 0 degrees cannot carry, so S 0° 30' gives -0.5.
            if (LatDegreeEditor.Negative)
                latitude = -latitude;

            int lon_deg = Convert.ToInt32(LonDegreeEditor.Value);
            int lon_min = Convert.ToInt32(LonMinuteEditor.Value);
            int lon_sec = Convert.ToInt32(LonSecondEditor.Value);
            int lon_msec = Convert.ToInt32(LonMSecEditor.Value);
            double longitude = Math.Abs(lon_deg) + lon_min / 60.0 + lon_sec / 3600.0 + lon_msec / 3600000.0;
            if (LonDegreeEditor.Negative)
                longitude = -longitude;

            return new GeoPoint(latitude, longitude);
        }

        public void SetValue(GeoPoint geo)
        { 
            // Minutes, seconds and milliseconds come from the absolute value, so they stay
            // non-negative for southern and western points.
            double tempDegrees = Math.Abs(geo.Latitude); 

            // Truncation toward zero keeps the sign on the degrees, e.g. -10.5 gives -10 degrees
            // and 30 minutes; the hemisphere is set apart, since -0.5 gives 0 degrees.
            LatDegreeEditor.Value = (int)(geo.Latitude);  
            LatDegreeEditor.Negative = geo.Latitude < 0;
            LatMinuteEditor.Value = (int)((tempDegrees - Math.Floor(tempDegrees)) * 60.0);
            // Seconds are the fraction converted to seconds, less the whole minutes times 60; e.g.
            // 10.5043056 has fraction 0.5043056, which is 30.258 minutes, truncated to 30, and
            // 1815.5 − 1800 truncates to 15 seconds.
            LatSecondEditor.Value = (int)((tempDegrees - Math.Floor(tempDegrees)) * 3600.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60.0);
            // Milliseconds take the fraction in milliseconds and subtract the whole minutes and
            // whole seconds; in the same example 1815500 − 1800000 − 15000 = 500.
            LatMSecEditor.Value = (int)(((tempDegrees - Math.Floor(tempDegrees)) * 3600000.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60000.0) - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 3600.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60.0) * 1000.0));
             

            tempDegrees = Math.Abs(geo.Longitude);

            LonDegreeEditor.Value = (int)(geo.Longitude);
            LonDegreeEditor.Negative = geo.Longitude < 0;
            LonMinuteEditor.Value = (int)((tempDegrees - Math.Floor(tempDegrees)) * 60.0);
            LonSecondEditor.Value = (int)((tempDegrees - Math.Floor(tempDegrees)) * 3600.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60.0);
            LonMSecEditor.Value = (int)(((tempDegrees - Math.Floor(tempDegrees)) * 3600000.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60000.0) - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 3600.0 - (int)(((tempDegrees - Math.Floor(tempDegrees)) * 60.0)) * 60.0) * 1000.0));
        
        }

        #endregion
    }
}
