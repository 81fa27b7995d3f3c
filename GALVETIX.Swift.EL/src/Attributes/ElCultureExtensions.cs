using System;
using System.Globalization;

namespace GALVETIX.Swift.EL.Attributes
{
    /// <summary>
    /// Conversions between the supported localization cultures and CultureInfo.
    /// </summary>
    public static class ElCultureExtensions
    {
        public static CultureInfo ToCultureInfo(this ElCulture culture)
        {
            switch (culture)
            {
                case ElCulture.En:
                    return CultureInfo.GetCultureInfo("en");
                case ElCulture.Ru:
                    return CultureInfo.GetCultureInfo("ru");
                default:
                    throw new ArgumentOutOfRangeException(nameof(culture), culture, null);
            }
        }

        /// <summary>
        /// The ElCulture of the culture's language; any language other than Russian is English.
        /// </summary>
        public static ElCulture ToElCulture(this CultureInfo culture)
        {
            return culture.TwoLetterISOLanguageName == "ru" ? ElCulture.Ru : ElCulture.En;
        }
    }
}
