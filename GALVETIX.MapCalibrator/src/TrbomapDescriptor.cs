using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace GALVETIX.MapCalibrator
{
    /// <summary>
    /// A calibrated map as the calibrator saves it. The .tmap file is XML: the image size, the
    /// scale range and the calibration. The tiles lie beside it as &lt;scale&gt;/&lt;x&gt;/&lt;y&gt;.png,
    /// one folder per scale from MaxScale (1, full size) to MinScale in doubling steps, MinScale
    /// being the first at which the whole image fits in one tile.
    /// </summary>
    public class TrbomapDescriptor
    {
        /// <summary>
        /// Reads the .tmap file.
        /// </summary>
        public TrbomapDescriptor(string filename)
        {
            Filename = filename;
            var root = XElement.Load(filename);
            ImageSize = new Size((int)root.Element("Width"), (int)root.Element("Height"));
            MinScale = (double)root.Element("MinScale");
            MaxScale = (double)root.Element("MaxScale");
            Calibration = new _3PointsCalibration();
            Calibration.DeserializeXml(root.Element("Calibration"));
        }

        public string Filename { get; }

        /// <summary>
        /// Size of the image at full resolution, in pixels.
        /// </summary>
        public Size ImageSize { get; }

        /// <summary>
        /// The coarsest scale (source pixels per screen pixel): the overview.
        /// </summary>
        public double MinScale { get; }

        /// <summary>
        /// The finest scale: 1, the image at full size.
        /// </summary>
        public double MaxScale { get; }

        /// <summary>
        /// Converts between full-resolution pixels and latitude and longitude.
        /// </summary>
        public ICalibration Calibration { get; }

        /// <summary>
        /// Writes the tiles of every scale beside the file, then the file itself. progress gets the
        /// percentage done after each tile.
        /// </summary>
        public static void Save(Image image, ICalibration calibration, string filename, Action<int> progress)
        {
            Size size;
            lock (image)
                size = image.Size;
            double minScale = 1;
            while (size.Width / minScale > ImageHelper.C_TILE_SIZE || size.Height / minScale > ImageHelper.C_TILE_SIZE)
                minScale *= 2;

            int total = 0, done = 0;
            for (double scale = 1; scale <= minScale; scale *= 2)
            {
                var count = ImageHelper.GetTilesCount(size, scale);
                total += count.Width * count.Height;
            }

            var folder = Path.GetDirectoryName(Path.GetFullPath(filename));
            for (double scale = 1; scale <= minScale; scale *= 2)
            {
                var count = ImageHelper.GetTilesCount(size, scale);
                for (int x = 0; x < count.Width; x++)
                {
                    var dir = Path.Combine(folder, scale.ToString(CultureInfo.InvariantCulture), x.ToString());
                    Directory.CreateDirectory(dir);
                    for (int y = 0; y < count.Height; y++)
                    {
                        using (var tile = new Bitmap(ImageHelper.C_TILE_SIZE, ImageHelper.C_TILE_SIZE))
                        {
                            using (var g = Graphics.FromImage(tile))
                            {
                                int source = (int)(ImageHelper.C_TILE_SIZE * scale);
                                lock (image)
                                    g.DrawImage(image, new Rectangle(0, 0, ImageHelper.C_TILE_SIZE, ImageHelper.C_TILE_SIZE),
                                        new Rectangle(x * source, y * source, source, source), GraphicsUnit.Pixel);
                            }
                            tile.Save(Path.Combine(dir, y + ".png"), ImageFormat.Png);
                        }
                        progress(++done * 100 / total);
                    }
                }
            }

            var calibrationElement = new XElement("Calibration");
            calibration.SerializeXml(calibrationElement);
            new XElement("TrboMap",
                new XElement("Width", size.Width),
                new XElement("Height", size.Height),
                new XElement("MinScale", minScale),
                new XElement("MaxScale", 1.0),
                calibrationElement).Save(filename);
        }
    }
}
