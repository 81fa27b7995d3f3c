using GALVETIX.Swift.WpfControls.Properties;
using Xunit;

namespace GALVETIX.Swift.WpfControls.Tests
{
    /// <summary>
    /// With no language file beside the program, the texts come from the ones embedded in the
    /// assembly, also on the instance that the views bind to.
    /// </summary>
    public class ResourcesTests
    {
        [Fact]
        public void Texts_fall_back_to_the_embedded_ones()
        {
            Assert.Equal("Regions not found", Resources.txtRegionsNotFound);
            Assert.Equal("Do you want delete region {0}?", Resources.txtDoYouWantDeleteRegionXXXQuestion);
            Assert.Equal("Region name:", Resources.Instance.txtRegionNameColon);
        }
    }
}
