using System.IO;
using System;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Identifies an image tile by integer X, Y and a double Zoom; Equals, GetHashCode and the
    /// binary format all use exactly these three fields.
    /// </summary>
    public class ImageKey
    {
		/// <summary>
		/// DefaultValue is only metadata for designers and serializers; the property still starts
		/// at the type default of zero.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
        public int X { get; set; }

		[System.ComponentModel.DefaultValue(0)]
		public int Y { get; set; }

		[System.ComponentModel.DefaultValue(0)]
		public double Zoom { get; set; }

        public ImageKey(int x, int y, double zoom)
        {
            this.X = x;
            this.Y = y;
            this.Zoom = zoom;
        }

        public ImageKey()
        {
                
        }

	    /// <summary>
	    /// Writes 16 bytes: two Int32 values then one Double, in the same order Deserialize reads
	    /// them back.
	    /// </summary>
	    public void Serialize(BinaryWriter writer)
	    {
	        writer.Write(X);
	        writer.Write(Y);
	        writer.Write(Zoom);
	    }

	    public void Deserialize(BinaryReader reader)
	    {
	        X = reader.ReadInt32();
	        Y = reader.ReadInt32();
	        Zoom = reader.ReadDouble();
	    }

	    /// <summary>
	    /// Zoom is compared with exact double equality, so zooms that differ only by rounding give
	    /// distinct keys; any other object, including null, yields false.
	    /// </summary>
	    public override bool Equals(object obj)
	    {
	        if (obj is ImageKey)
	        {
	            var o = obj as ImageKey;
	            if (o.X == X && o.Y == Y && o.Zoom == Zoom)
	                return true;
	            else
	                return false;
	        }
	        else
	            return false;
	    }

	    public override int GetHashCode()
	    {
	        // Equal fields format to the same string and so hash alike; the underscores keep (1,
	        // 23, 2) as "1_23_2" apart from (12, 3, 2) as "12_3_2".
	        return string.Format("{0}_{1}_{2}", X, Y, Zoom).GetHashCode();
	    }

		public override string ToString()
		{
			return X.ToString()+Y.ToString()+Zoom;
		}
    }

	/// <summary>
	/// Affine coefficients: ConvertFromPoint computes lon = a0 + a1*X + a2*Y and lat = b0 + b1*X +
	/// b2*Y.
	/// </summary>
	public class Koef
	{
		[System.ComponentModel.DefaultValue(0)]
		public double a0{get;set;}

		[System.ComponentModel.DefaultValue(0)]
		public double a1{get;set;}

		[System.ComponentModel.DefaultValue(0)]
		public double a2{get;set;}

		[System.ComponentModel.DefaultValue(0)]
		public double b0{get;set;}

		[System.ComponentModel.DefaultValue(0)]
		public double b1 { get; set; }

		[System.ComponentModel.DefaultValue(0)]
		public double b2 { get; set; }
	}

    /// <summary>
    /// Fits an affine map through three point pairs: with matrix row k set to [1, u, v] for point
    /// k, each coefficient triple is the inverse matrix times the three target values.
    /// </summary>
    public static class KoefBuilder
    {
		/// <summary>
		/// Longitudes give a0..a2 and latitudes give b0..b2, so matrix row k must describe the same
		/// point as pk. Example: rows [1,0,0], [1,1,0], [1,0,1] with longitudes 10, 11, 10 and
		/// latitudes 50, 50, 49 give a = (10, 1, 0) and b = (50, 0, -1).
		/// </summary>
		public static Koef GetKoefFromPixelToGeo(int[,] matrix, GeoPoint p1, GeoPoint p2, GeoPoint p3)
		{
			Koef result = new Koef();
			var matr = getTransMatrix(matrix);
			result.a0 = matr[0, 0] * p1.Longitude + matr[0, 1] * p2.Longitude + matr[0, 2] * p3.Longitude;
			result.a1 = matr[1, 0] * p1.Longitude + matr[1, 1] * p2.Longitude + matr[1, 2] * p3.Longitude;
			result.a2 = matr[2, 0] * p1.Longitude + matr[2, 1] * p2.Longitude + matr[2, 2] * p3.Longitude;
			result.b0 = matr[0, 0] * p1.Latitude + matr[0, 1] * p2.Latitude + matr[0, 2] * p3.Latitude;
			result.b1 = matr[1, 0] * p1.Latitude + matr[1, 1] * p2.Latitude + matr[1, 2] * p3.Latitude;
			result.b2 = matr[2, 0] * p1.Latitude + matr[2, 1] * p2.Latitude + matr[2, 2] * p3.Latitude;
			return result;
		}

		/// <summary>
		/// Same computation with pixel X and Y as the targets, so a holds X and b holds Y as
		/// functions of whatever values the matrix rows carry.
		/// </summary>
		public static Koef GetKoefFromGeoToPixel(double[,] matrix, System.Drawing.Point p1, System.Drawing.Point p2, System.Drawing.Point p3)
		{
			Koef result = new Koef();
			var matr = getTransMatrix(matrix);
			result.a0 = matr[0, 0] * p1.X + matr[0, 1] * p2.X + matr[0, 2] * p3.X;
			result.a1 = matr[1, 0] * p1.X + matr[1, 1] * p2.X + matr[1, 2] * p3.X;
			result.a2 = matr[2, 0] * p1.X + matr[2, 1] * p2.X + matr[2, 2] * p3.X;
			result.b0 = matr[0, 0] * p1.Y + matr[0, 1] * p2.Y + matr[0, 2] * p3.Y;
			result.b1 = matr[1, 0] * p1.Y + matr[1, 1] * p2.Y + matr[1, 2] * p3.Y;
			result.b2 = matr[2, 0] * p1.Y + matr[2, 1] * p2.Y + matr[2, 2] * p3.Y;
			return result;
		}

		/// <summary>
		/// Converts the integer matrix element by element so both overloads share one inverse
		/// routine.
		/// </summary>
		private static double[,] getTransMatrix(int[,] m)
		{
			double[,] dm = new double[3, 3];
			for (var i = 0; i < 3; i++)
				for (var j = 0; j < 3; j++)
					dm[i, j] = Convert.ToDouble(m[i, j]);
			return getTransMatrix(dm);
		}
		/// <summary>
		/// Returns the inverse as adjugate divided by determinant, storing each cofactor aij
		/// transposed at result[j, i]. The determinant is checked against exact zero, so pixel
		/// points on one line such as (0,0), (1,1), (2,2) throw, while nearly collinear points pass
		/// and give very large coefficients.
		/// </summary>
		private static double[,] getTransMatrix(double[,] m)
		{
			//определитель матрицы
			var det = m[0, 0] * m[1, 1] * m[2, 2] + m[0, 1] * m[1, 2] * m[2, 0] + m[1, 0] * m[2, 1] * m[0, 2]
					  - m[0, 2] * m[1, 1] * m[2, 0] - m[0, 1] * m[1, 0] * m[2, 2] - m[0, 0] * m[1, 2] * m[2, 1];
			if (det == 0)
				throw new System.Exception("Det does not exists");

			// Each call passes the 2x2 minor left after deleting row i and column j; the sign flag
			// is set where i + j is odd.
			var a00 = getAlgDop(m[1, 1], m[2, 2], m[1, 2], m[2, 1], false);
			var a01 = getAlgDop(m[1, 0], m[2, 2], m[1, 2], m[2, 0], true);
			var a02 = getAlgDop(m[1, 0], m[2, 1], m[1, 1], m[2, 0], false);

			var a10 = getAlgDop(m[0, 1], m[2, 2], m[0, 2], m[2, 1], true);
			var a11 = getAlgDop(m[0, 0], m[2, 2], m[0, 2], m[2, 0], false);
			var a12 = getAlgDop(m[0, 0], m[2, 1], m[0, 1], m[2, 0], true);

			var a20 = getAlgDop(m[0, 1], m[1, 2], m[0, 2], m[1, 1], false);
			var a21 = getAlgDop(m[0, 0], m[1, 2], m[0, 2], m[1, 0], true);
			var a22 = getAlgDop(m[0, 0], m[1, 1], m[0, 1], m[1, 0], false);

			double[,] result = new double[3, 3];
			//core = adj(matrix)/det

			var d = 1 / det;

			result[0, 0] = d * a00;
			result[1, 0] = d * a01;
			result[2, 0] = d * a02;

			result[0, 1] = d * a10;
			result[1, 1] = d * a11;
			result[2, 1] = d * a12;

			result[0, 2] = d * a20;
			result[1, 2] = d * a21;
			result[2, 2] = d * a22;

			return result;
		}

		/// <summary>
		/// Returns the 2x2 determinant a00*a11 - a01*a10, negated when negative is true, which
		/// gives one cofactor.
		/// </summary>
		private static double getAlgDop(double a00, double a11, double a01, double a10, bool negative)
		{
			return (negative ? -1 : 1) * (a00 * a11 - a01 * a10);
		}
    }

	/// <summary>
	/// Maps pixels to geographic coordinates with one affine transform fixed by three reference
	/// points; only the pixel-to-geo coefficients are stored, and the reverse direction is solved
	/// from them on each call.
	/// </summary>
	public class _3PointsCalibration:ICalibration
	{
		public Koef KoefPixelToGeo
		{
			get
			{
				return m_koefPixelToGeo;
			}
			set
			{
				m_koefPixelToGeo = value;
			}
		}
		/// <summary>
		/// Starts with all-zero coefficients, so an instance from the parameterless constructor
		/// maps every pixel to (0, 0) until coefficients are set or deserialized.
		/// </summary>
		private Koef m_koefPixelToGeo = new Koef();

		#region Constructors

		public _3PointsCalibration()
		{

		}

		/// <summary>
		/// Инициализирует калибровку
		/// </summary>
		/// <param name="p1">Первая точка</param>
		/// <param name="p2">Вторая точка</param>
		/// <param name="p3">Третья точка</param>
		/// <param name="geo1">Географические координаты p1</param>
		/// <param name="geo2">-"-</param>
		/// <param name="geo3">-"-</param>
		public _3PointsCalibration(System.Drawing.Point p1, System.Drawing.Point p2, System.Drawing.Point p3, GeoPoint geo1, GeoPoint geo2, GeoPoint geo3)
		{
			// Row k is [1, X, Y] of pk, matching the a0 + a1*X + a2*Y form; collinear points make
			// KoefBuilder throw here.
			int[,] matrix = new int[3,3];
			matrix[0,0]=1;matrix[0,1]=p1.X;matrix[0,2]=p1.Y;
			matrix[1,0]=1;matrix[1,1]=p2.X;matrix[1,2]=p2.Y;
			matrix[2,0]=1;matrix[2,1]=p3.X;matrix[2,2]=p3.Y;
			m_koefPixelToGeo = KoefBuilder.GetKoefFromPixelToGeo(matrix, geo1, geo2, geo3);
		}
		#endregion

		public void ConvertFromPoint(System.Drawing.Point p, out double lat, out double lon)
		{
			// With a = (10, 1, 0) and b = (50, 0, -1), pixel (2, 3) gives lon 12 and lat 47.
			lon=m_koefPixelToGeo.a0+m_koefPixelToGeo.a1*p.X+m_koefPixelToGeo.a2*p.Y;
			lat=m_koefPixelToGeo.b0+m_koefPixelToGeo.b1*p.X+m_koefPixelToGeo.b2*p.Y;
		}

		public System.Drawing.Point ConvertFromGeo(double lat, double lon)
		{
			// Inverts the affine map by Cramer's rule on lon - a0 = a1*X + a2*Y and lat - b0 =
			// b1*X + b2*Y, with the shared denominator a2*b1 - a1*b2 and its sign folded into the
			// leading minus. With the example above, lon 12 and lat 47 give back X 2 and Y 3.
			double _x = -((KoefPixelToGeo.a2 * KoefPixelToGeo.b0 - KoefPixelToGeo.a0 * KoefPixelToGeo.b2 + KoefPixelToGeo.b2 * lon - KoefPixelToGeo.a2 * lat) / (KoefPixelToGeo.a2 * KoefPixelToGeo.b1 - KoefPixelToGeo.a1 * KoefPixelToGeo.b2));
			double _y = -((-(KoefPixelToGeo.a1 * KoefPixelToGeo.b0) + KoefPixelToGeo.a0 * KoefPixelToGeo.b1 - KoefPixelToGeo.b1 * lon + KoefPixelToGeo.a1 * lat) / (KoefPixelToGeo.a2 * KoefPixelToGeo.b1 - KoefPixelToGeo.a1 * KoefPixelToGeo.b2));
			// The int cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
			return new System.Drawing.Point() { X = (int)_x, Y = (int)_y };
		}

		#region Serialization

		public void SerializeXml(System.Xml.Linq.XElement doc)
		{
			// Invariant culture writes a dot as the decimal separator, so the XML reads back the
			// same under any locale.
			doc.Add(new System.Xml.Linq.XElement("a0", m_koefPixelToGeo.a0.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			doc.Add(new System.Xml.Linq.XElement("a1", m_koefPixelToGeo.a1.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			doc.Add(new System.Xml.Linq.XElement("a2", m_koefPixelToGeo.a2.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			doc.Add(new System.Xml.Linq.XElement("b0", m_koefPixelToGeo.b0.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			doc.Add(new System.Xml.Linq.XElement("b1", m_koefPixelToGeo.b1.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			doc.Add(new System.Xml.Linq.XElement("b2", m_koefPixelToGeo.b2.ToString(System.Globalization.CultureInfo.InvariantCulture)));;
		}

		public void DeserializeXml(System.Xml.Linq.XElement doc)
		{
			// Writes into the current Koef object in place, so a Koef handed to the KoefPixelToGeo
			// setter changes too. A missing element makes Element return null, and the Value
			// access then throws.
			m_koefPixelToGeo.a0 = Convert.ToDouble(doc.Element("a0").Value, System.Globalization.CultureInfo.InvariantCulture);
			m_koefPixelToGeo.a1 = Convert.ToDouble(doc.Element("a1").Value, System.Globalization.CultureInfo.InvariantCulture);
			m_koefPixelToGeo.a2 = Convert.ToDouble(doc.Element("a2").Value, System.Globalization.CultureInfo.InvariantCulture);
			m_koefPixelToGeo.b0 = Convert.ToDouble(doc.Element("b0").Value, System.Globalization.CultureInfo.InvariantCulture);
			m_koefPixelToGeo.b1 = Convert.ToDouble(doc.Element("b1").Value, System.Globalization.CultureInfo.InvariantCulture);
			m_koefPixelToGeo.b2 = Convert.ToDouble(doc.Element("b2").Value, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Writes six doubles (48 bytes) in the order a0, a1, a2, b0, b1, b2 that Deserialize
		/// expects.
		/// </summary>
		public void Serialize(BinaryWriter writer)
		{
			writer.Write(m_koefPixelToGeo.a0);
			writer.Write(m_koefPixelToGeo.a1);
			writer.Write(m_koefPixelToGeo.a2);
			writer.Write(m_koefPixelToGeo.b0);
			writer.Write(m_koefPixelToGeo.b1);
			writer.Write(m_koefPixelToGeo.b2);
		}

		public void Deserialize(BinaryReader reader)
		{
			m_koefPixelToGeo.a0 = reader.ReadDouble();
			m_koefPixelToGeo.a1 = reader.ReadDouble();
			m_koefPixelToGeo.a2 = reader.ReadDouble();
			m_koefPixelToGeo.b0 = reader.ReadDouble();
			m_koefPixelToGeo.b1 = reader.ReadDouble();
			m_koefPixelToGeo.b2 = reader.ReadDouble();
		}

		#endregion

		public CalibrationType Type{get{return CalibrationType._3Points;}}
	}
}
