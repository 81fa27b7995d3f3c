using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVETIX.Common.Helpers;
using GALVETIX.Common.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Geo;
using GALVETIX.Swift.WpfControls.Map;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// The region map's files: export takes the configuration's regions through CpsRegion to a
    /// KML file, import reads KML or a text file of circles back into configuration regions
    /// (points carry longitude in X and latitude in Y, as CpsMap converts them).
    /// </summary>
    public class RegionFilesTests : System.IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "wpfcontrols-tests-" + System.Guid.NewGuid().ToString("N"));

        public RegionFilesTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        private string write(string name, string text)
        {
            string path = Path.Combine(m_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void Export_then_import_gives_back_the_configuration_regions()
        {
            var yard = new SwiftElPolygonalRegion { Name = "Yard" };
            yard.GeoPoints.Add(new SwiftGeoPoint(55.70, 37.50));
            yard.GeoPoints.Add(new SwiftGeoPoint(55.72, 37.55));
            yard.GeoPoints.Add(new SwiftGeoPoint(55.69, 37.58));
            var gate = new SwiftElRadialRegion { Name = "Gate", Radius = 0.5, CenterPoint = new SwiftGeoPoint(55.75, 37.61) };
            string file = Path.Combine(m_folder, "regions.kml");

            // As CpsMap's export does: configuration regions, then the file's form.
            var regions = new List<CpsRegion> { CpsRegion.CreateRegion(yard), CpsRegion.CreateRegion(gate) }
                .Select(r => r.ConvertToCommonRegion(12)).ToList();
            GeoHelper.ExportRegionsToKml(regions, file);
            List<Region> read = GeoHelper.ImportRegionsFromKml(file);

            Assert.Equal(2, read.Count);
            Region polygon = read[0];
            Assert.Equal("Yard", polygon.Name);
            Assert.False(polygon.IsRadial);
            Assert.Equal(new[] { 55.70, 55.72, 55.69 }, polygon.Points.Select(p => p.Y));
            Assert.Equal(new[] { 37.50, 37.55, 37.58 }, polygon.Points.Select(p => p.X));
            Region circle = read[1];
            Assert.Equal("Gate", circle.Name);
            Assert.True(circle.IsRadial);
            Assert.Equal(0.5, circle.Radius);
            Assert.Equal(55.75, circle.CentralPoint.Y);
            Assert.Equal(37.61, circle.CentralPoint.X);
        }

        [Fact]
        public void Kml_of_other_tools_gives_its_polygons_and_skips_points_and_lines()
        {
            string file = write("earth.kml", @"<?xml version=""1.0"" encoding=""UTF-8""?>
<kml xmlns=""http://earth.google.com/kml/2.1""><Document><Folder>
  <Placemark><name> Field </name><Polygon><outerBoundaryIs><LinearRing><coordinates>
    30.1,60.1,0 30.2,60.1,0
    30.2,60.2,0 30.1,60.2,0 30.1,60.1,0
  </coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>
  <Placemark><name>Pin</name><Point><coordinates>30.0,60.0,0</coordinates></Point></Placemark>
  <Placemark><name>Road</name><LineString><coordinates>30.0,60.0 30.5,60.5</coordinates></LineString></Placemark>
</Folder></Document></kml>");

            List<Region> read = GeoHelper.ImportRegionsFromKml(file);

            Region field = Assert.Single(read);
            Assert.Equal("Field", field.Name);
            Assert.False(field.IsRadial);
            // The closing repeat of the first point is dropped.
            Assert.Equal(4, field.Points.Count);
            Assert.Equal(30.1, field.Points[0].X);
            Assert.Equal(60.1, field.Points[0].Y);
        }

        [Fact]
        public void Text_file_gives_circles_with_the_default_radius_and_name_where_a_line_has_none()
        {
            string file = write("points.csv",
                "Latitude;Longitude;Radius;Name\n" +
                "55.75;37.61;1.5;Office\n" +
                "55,76;37,62\n" +
                "55.77,37.63\n" +
                "no numbers here\n");

            // CpsMap's text import: 100 m circles named Zone_1 where the line gives neither.
            List<Region> read = GeoHelper.ImportRegionsFromCsv(file, 0.1, "Zone_1");

            Assert.Equal(3, read.Count);
            Assert.All(read, r => Assert.True(r.IsRadial));
            Assert.Equal(new[] { "Office", "Zone_1", "Zone_1" }, read.Select(r => r.Name));
            Assert.Equal(new[] { 1.5, 0.1, 0.1 }, read.Select(r => r.Radius));
            Assert.Equal(new[] { 55.75, 55.76, 55.77 }, read.Select(r => r.CentralPoint.Y));
            Assert.Equal(new[] { 37.61, 37.62, 37.63 }, read.Select(r => r.CentralPoint.X));
        }
    }
}
