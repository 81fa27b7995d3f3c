/*
 * Edits a point as two decimal-degree text boxes. GetResult first checks with checkFields that
 * both texts parse, then reads the Latitude and Longitude properties. Those parse with the
 * invariant culture after turning commas into dots, so "12,5" and "12.5" both read as 12.5.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace GALVETIX.MapCalibrator.Controls
{
    public partial class Converter_DD : UserControl, IConvert
    {
        public Converter_DD()
        {
            InitializeComponent();

        }

        public GeoPoint GetResult()
        {
            if (checkFields())
            {
                return new GeoPoint(Latitude, Longitude);
            }
            else
            {
                throw new Exception("Check validity of the entered fields");
            }
        }

        public void SetValue(GeoPoint geo)
        {
            // The number is written with the current culture, so a decimal comma may appear; the
            // readers accept it because they swap commas for dots.
            txtLat.Text = geo.Latitude.ToString();
            txtLon.Text = geo.Longitude.ToString();
        }

        public double Latitude
        {
            get { return Convert.ToDouble(txtLat.Text.Replace(',', '.'), CultureInfo.InvariantCulture); }
        }

        public double Longitude
        {
            get { return Convert.ToDouble(txtLon.Text.Replace(',', '.'), CultureInfo.InvariantCulture); }
        }

        private bool checkFields()
        {
            double temp;
            // temp is thrown away; only whether both texts parse as floats decides the result.
            if (Double.TryParse(txtLat.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out temp) && Double.TryParse(txtLon.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out temp))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
