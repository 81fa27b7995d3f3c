using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;

namespace GALVETIX.MapCalibrator.Tests
{
    /// <summary>
    /// Each instance works in its own temp directory, and Dispose deletes it along with the tile
    /// folders that Save writes beside the .tmap.
    /// </summary>
    public class CalibrationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one instance per test, so a fresh GUID keeps tests from sharing tiles.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "tmap-" + Guid.NewGuid().ToString("N"));
        private readonly string m_file;

        public CalibrationTests()
        {
            Directory.CreateDirectory(m_dir);
            m_file = Path.Combine(m_dir, "map.tmap");
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        // Three pins as ImagePaintControl.saveMap passes them: lon = 9 + x/100, lat = 51 - y/100.
        private static ICalibration PinThree()
        {
            // Worked: pixel (600,100) gives lon 9 + 6 = 15 and lat 51 - 1 = 50; (100,400) gives
            // lon 10 and lat 47.
            return new _3PointsCalibration(new Point(100, 100), new Point(600, 100), new Point(100, 400),
                new GeoPoint(50, 10), new GeoPoint(50, 15), new GeoPoint(47, 10));
        }

        private static Bitmap Image700x500()
        {
            var img = new Bitmap(700, 500);
            using (var g = Graphics.FromImage(img))
            {
                g.Clear(Color.White);
                // The red block at 600..700 x 300..400 sits in the bottom-right corner, where the
                // scale-2 tile check reads it.
                g.FillRectangle(Brushes.Red, 600, 300, 100, 100);
            }
            return img;
        }

        [Fact]
        public void Three_pins_calibrate_and_save_as_tmap_with_tiles_of_every_scale()
        {
            using (var img = Image700x500())
                TrbomapDescriptor.Save(img, PinThree(), m_file, p => { });

            var map = new TrbomapDescriptor(m_file);
            Assert.Equal(new Size(700, 500), map.ImageSize);
            Assert.Equal(1.0, map.MaxScale);
            Assert.Equal(4.0, map.MinScale); // 700 / 4 = 175 fits in one 256 tile, 700 / 2 does not
            // Where MapPaintControl.getTile looks: <scale>/<x>/<y>.png, 3x2 tiles at full size, one at the overview.
            Assert.True(File.Exists(Path.Combine(m_dir, "1", "2", "1.png")));
            // 700 px need 3 tiles of 256 across (x 0..2) and 500 px need 2 down (y 0..1), so x = 3
            // never exists.
            Assert.False(File.Exists(Path.Combine(m_dir, "1", "3", "0.png")));
            Assert.True(File.Exists(Path.Combine(m_dir, "4", "0", "0.png")));
            // Scale 8 is coarser than MinScale, so no folder is written for it.
            Assert.False(File.Exists(Path.Combine(m_dir, "8", "0", "0.png")));

            double lat, lon;
            map.Calibration.ConvertFromPoint(new Point(600, 100), out lat, out lon);
            Assert.Equal(50, lat, 9);
            Assert.Equal(15, lon, 9);
        }

        [Fact]
        public void Opened_tmap_gives_latitude_and_longitude_under_the_cursor()
        {
            using (var img = Image700x500())
                TrbomapDescriptor.Save(img, PinThree(), m_file, p => { });

            // As MainForm.m_leftImg_MouseMoveCustom does with the map pixel under the cursor.
            var calibration = new TrbomapDescriptor(m_file).Calibration;
            double lat, lon;
            // (300,250) gives lon 9 + 3 = 12 and lat 51 - 2.5 = 48.5.
            calibration.ConvertFromPoint(new Point(300, 250), out lat, out lon);
            Assert.Equal(48.5, lat, 9);
            Assert.Equal(12, lon, 9);
            // 48.4999 and 12.0001 land on 250.01 and 300.01, which must come back as the whole
            // pixel (300, 250).
            Assert.Equal(new Point(300, 250), calibration.ConvertFromGeo(48.4999, 12.0001));
        }

        [Fact]
        public void Calibration_with_fewer_than_three_distinct_points_is_refused()
        {
            // A pin set twice on the same pixel leaves two points: the matrix has no inverse.
            var ex = Assert.Throws<Exception>(() => new _3PointsCalibration(new Point(100, 100), new Point(600, 100),
                new Point(100, 100), new GeoPoint(50, 10), new GeoPoint(50, 15), new GeoPoint(47, 10)));
            // The message is matched exactly, spelling included.
            Assert.Equal("Det does not exists", ex.Message);
        }

        [Fact]
        public void Tiles_of_a_coarser_scale_cover_twice_the_source_pixels()
        {
            using (var img = Image700x500())
                TrbomapDescriptor.Save(img, PinThree(), m_file, p => { });

            // The red block at 600..700 x 300..400 lies in tile (1,0) at scale 2, at 44..94 x 150..200.
            using (var tile = new Bitmap(Path.Combine(m_dir, "2", "1", "0.png")))
            {
                // x 70 lies inside the red span 44..94, and x 20 lies left of it.
                Assert.Equal(Color.Red.ToArgb(), tile.GetPixel(70, 175).ToArgb());
                Assert.Equal(Color.White.ToArgb(), tile.GetPixel(20, 175).ToArgb());
                // Tile 1 at scale 2 starts at source x 512, and the image ends at 700, which is
                // tile x 94.
                Assert.Equal(0, tile.GetPixel(120, 175).A); // past the image's right edge
            }
        }

        [Fact]
        public void Tmap_saved_under_a_comma_culture_reads_back_the_same()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE writes 47.5 as "47,5". The file must still read back after the culture is
                // restored.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                using (var img = Image700x500())
                    TrbomapDescriptor.Save(img, PinThree(), m_file, p => { });
            }
            finally
            {
                // The culture is restored before reading, so the file is read under a different
                // culture from the one it was written in.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            var map = new TrbomapDescriptor(m_file);
            double lat, lon;
            map.Calibration.ConvertFromPoint(new Point(100, 400), out lat, out lon);
            Assert.Equal(47, lat, 9);
            Assert.Equal(10, lon, 9);
        }
    }
}
