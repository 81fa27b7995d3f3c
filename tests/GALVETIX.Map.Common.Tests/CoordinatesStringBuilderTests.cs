using GALVETIX.Map.Common.Options;
using Xunit;

namespace GALVETIX.Map.Common.Tests
{
    public class CoordinatesStringBuilderTests
    {
        [Fact]
        public void Coordinates_are_written_in_seconds_minutes_or_degrees()
        {
            using (new InvariantCulture())
            {
                var builder = new CoordinatesStringBuilder();
                // 0.7558 × 60 = 45.348', 0.348 × 60 = 20.88"; 0.6173 × 60 = 37.038', 0.038 × 60 =
                // 2.28". Longitude is padded to three degree digits.
                Assert.Equal("N55°45'20.88\" E037°37'02.28\"", builder.GetText(55.7558, 37.6173));

                builder.Seconds = false;
                Assert.Equal("N55°45.34800' E037°37.03800'", builder.GetText(55.7558, 37.6173));

                builder.Minutes = false;
                Assert.Equal("N55.755800 E037.617300", builder.GetText(55.7558, 37.6173));

                builder.NSEW = false;
                Assert.Equal("-33.868800, 151.209300", builder.GetText(-33.8688, 151.2093));
            }
        }

        [Fact]
        public void Hemisphere_letters_follow_the_sign_and_may_come_last()
        {
            using (new InvariantCulture())
            {
                var builder = new CoordinatesStringBuilder { Seconds = false, Minutes = false };
                Assert.Equal("S33.868800 W151.209300", builder.GetText(-33.8688, -151.2093));
                // At zero a space stands in for the letter, and the padding stays at 2 and 3
                // digits.
                Assert.Equal(" 00.000000  000.000000", builder.GetText(0, 0));

                builder.NSEWFirst = false;
                builder.NSEWDelimiter = " / ";
                Assert.Equal("33.868800S / 151.209300W", builder.GetText(-33.8688, -151.2093));

                builder.Seconds = true;
                builder.SecondsDecimals = 9;
                // 9 decimals are clamped to 5. 0.8688 × 60 = 52.128', 0.128 × 60 = 7.68".
                Assert.Equal("33°52'07.68000\"S", builder.GetLatitudeText(-33.8688));
                Assert.Equal(5, builder.SecondsDecimals);
            }
        }

        [Fact]
        public void Rounded_seconds_and_minutes_carry_over()
        {
            using (new InvariantCulture())
            {
                var builder = new CoordinatesStringBuilder();
                // 0.4 × 60 must show as 24'00.00", not 23'60.00".
                Assert.Equal("S33°24'00.00\"", builder.GetLatitudeText(-33.4));

                builder.Seconds = false;
                // 0.99999999 × 60 = 59.9999994', which rounds to 60.00000' at 5 decimals and
                // carries into the degrees.
                Assert.Equal("N34°00.00000'", builder.GetLatitudeText(33.99999999));

                // Without the letters, a value between -1 and 0 keeps its minus in both forms.
                builder.NSEW = false;
                Assert.Equal("-00°30.00000', -000°15.00000'", builder.GetText(-0.5, -0.25));
                builder.Seconds = true;
                Assert.Equal("-00°30'00.00\", -000°15'00.00\"", builder.GetText(-0.5, -0.25));
            }
        }
    }
}
