using System.Drawing;
using System.IO;
using System.Xml.Linq;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// Represents the way to calibrate a raster map.
    /// </summary>
    public interface ICalibration
    {
        /// <summary>
        /// Gets a type of the calibration.
        /// </summary>
        CalibrationType Type { get; }
        /// <summary>
        /// Convert from geo system to pixel.
        /// </summary>
        /// <param name="lat">Latitude value.</param>
        /// <param name="lon">Longitude value.</param>
        /// <returns>Pixel coordinates. X equals to Longitude, Y equals to Latitude.</returns>
        Point ConvertFromGeo(double lat, double lon);

        /// <summary>
        /// Convert from pixel to geo system.
        /// </summary>
        /// <param name="p">Pixel coordinates.</param>
        /// <param name="lat">Latitude value.</param>
        /// <param name="lon">Longitude value.</param>
        void ConvertFromPoint(Point p, out double lat, out double lon);
        /// <summary>
        /// Serialize to binary stream.
        /// </summary>
        /// <param name="writer">Writer for serialization.</param>
        void Serialize(BinaryWriter writer);
        /// <summary>
        /// Deserialize from binary stream.
        /// </summary>
        /// <param name="reader">Reader for deserialization.</param>
        void Deserialize(BinaryReader reader);
        /// <summary>
        /// Stores the calibration in an XML element, alongside the binary form.
        /// </summary>
        void SerializeXml(XElement doc);
        void DeserializeXml(XElement doc);
    }
}
