using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace GALVETIX.Localization
{
    /// <summary>
    /// The language files that the libraries' Resources classes read their texts from: one file a
    /// language, named after a template such as <c>Settings\lang.{0}.lxml</c> (relative to the
    /// program's folder), a <c>root</c> element whose children carry a <c>key</c> attribute and the
    /// text. The first file chosen is the default that lookups fall back to. Keys are compared as
    /// they stand in the file; keys that a file hides are not decoded here, so such lookups find
    /// nothing and the callers fall back to the texts embedded in their assemblies.
    /// </summary>
    public static class LocalizationStorage
    {
        private static readonly object s_sync = new object();
        private static Dictionary<string, string> s_default;
        private static Dictionary<string, string> s_current;

        /// <summary>
        /// Chooses the language file; a file that is missing leaves the default language.
        /// </summary>
        public static void SetLocalization(string localizationFileName)
        {
            Dictionary<string, string> texts = load(localizationFileName);
            lock (s_sync)
            {
                if (s_default == null)
                {
                    s_default = texts ?? new Dictionary<string, string>();
                }
                s_current = texts ?? s_default;
            }
        }

        /// <summary>
        /// The text of the key in the chosen language, else in the default one; null when neither
        /// holds it.
        /// </summary>
        public static string GetLocalizedString(string resourceName)
        {
            lock (s_sync)
            {
                string text;
                if (s_current != null && s_current.TryGetValue(resourceName, out text))
                {
                    return text;
                }
                if (s_default != null && s_default.TryGetValue(resourceName, out text))
                {
                    return text;
                }
                return null;
            }
        }

        /// <summary>
        /// The languages that have a file after the template (its {0} is the language name).
        /// </summary>
        public static List<CultureInfo> GetInstalledCultures(string localizationFileTemplate)
        {
            var cultures = new List<CultureInfo>();
            if (string.IsNullOrWhiteSpace(localizationFileTemplate))
            {
                return cultures;
            }
            string template = resolve(localizationFileTemplate);
            string folder = Path.GetDirectoryName(template);
            if (!Directory.Exists(folder))
            {
                return cultures;
            }
            foreach (string file in Directory.GetFiles(folder, string.Format(Path.GetFileName(template), "*")))
            {
                try
                {
                    // lang.ru.lxml: the second extension names the language.
                    cultures.Add(new CultureInfo(Path.GetExtension(Path.GetFileNameWithoutExtension(file)).Substring(1)));
                }
                catch (Exception)
                {
                    // Not a language name: not a language file.
                }
            }
            return cultures;
        }

        private static Dictionary<string, string> load(string localizationFileName)
        {
            string file = resolve(localizationFileName);
            if (!File.Exists(file))
            {
                return null;
            }
            var texts = new Dictionary<string, string>();
            var document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(file);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.HasAttribute("key"))
                {
                    texts[element.GetAttribute("key")] = element.InnerText;
                }
            }
            return texts;
        }

        private static string resolve(string fileName)
        {
            fileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}
