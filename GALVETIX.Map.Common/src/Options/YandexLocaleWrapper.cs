/*
 * Wraps a YandexLocaleEnum value so it can be shown with a readable language caption. ToString
 * turns the enum name into a culture tag and builds a CultureInfo from it. It then picks a caption
 * by whether .NET recognizes that culture and whether the current culture's language is English.
 * GetAllValues returns one wrapper per enum member, suitable as a list source.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using static GALVETIX.Common.Base;
using GALVETIX.Common.Helpers;

namespace GALVETIX.Map.Common.Options
{
    public class YandexLocaleWrapper
    {
        private YandexLocaleEnum m_yandexLocale = YandexLocaleEnum.en_us;
        /// <summary>
        /// Initializes a new instance of the <see cref="YandexLocaleWrapper"/> class.
        /// </summary>
        /// <param name="yandexLocale">The yandex locale.</param>
        public YandexLocaleWrapper(YandexLocaleEnum yandexLocale)
        {
            this.m_yandexLocale = yandexLocale;
        }
        /// <summary>
        /// Gets the yandex locale.
        /// </summary>
        /// <value>The yandex locale.</value>
        public YandexLocaleEnum YandexLocale
        {
            get
            {
                return m_yandexLocale;
            }
        }

        private string toString(YandexLocaleEnum yandexLocale)
        {
            // For example, en_us becomes "en-us", the hyphenated form CultureInfo expects.
            return yandexLocale.ToString().Replace('_', '-');
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            string languageName = toString(this.m_yandexLocale);

            string caption = languageName;

            // For a tag .NET does not know, the culture's English name can begin with "Unknown",
            // which the next check detects.
            CultureInfo cultureInfo = new CultureInfo(languageName);
            if (cultureInfo.EnglishName.ToLower().StartsWith("unknown"))
            {
                // en_ru gets a fixed caption, and any other unrecognized tag is shown in upper
                // case, such as "en-us" becoming "EN-US".
                if (this.YandexLocale == YandexLocaleEnum.en_ru)
                {
                    caption = "English (Russia)";
                }
                else
                {
                    caption = languageName.ToUpper();
                }
            }
            else if (String.Compare(CurrentCulture.TwoLetterISOLanguageName, "en", true) == 0)
            {
                // English is compared case-insensitively; an English-speaking current culture sees
                // English names.
                caption = cultureInfo.EnglishName;
            }
            else
            {
                // Any other current culture sees the language's own native name.
                caption = cultureInfo.NativeName;
            }

            // Every branch's caption goes through this step before it is returned.
            caption = StringHelper.ToUpperFirstSymbol(caption);

            return caption;
        }

        /// <summary>
        /// Gets all values.
        /// </summary>
        /// <returns></returns>
        public static YandexLocaleWrapper[] GetAllValues()
        {
            List<YandexLocaleWrapper> list = new List<YandexLocaleWrapper>();
            foreach (YandexLocaleEnum item in Enum.GetValues(typeof(YandexLocaleEnum)))
            {
                list.Add(new YandexLocaleWrapper(item));
            }

            return list.ToArray();
        }
    }
}
