/*
 * Reads the string resources of the assembly's Resources class. GetResources copies every entry of
 * one culture's set into a new dictionary. GetResxNameByValue returns the key whose text equals a
 * given value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Threading;
using GALVETIX.Swift.CPS.Rules.Properties;

namespace GALVETIX.Swift.CPS.Rules.Helper
{
    /// <summary>
    /// This Class gets names and values from a resource file.
    /// </summary>
    public static class GerResoursecFileData
    {
        /// <summary>
        /// Gets a dictionary containing all the resources from the specified file.
        /// </summary>
        public static Dictionary<string, string> GetResources(string nameFile)
        {
            var diction = new Dictionary<string, string>();

            // Both flags are true, so when the UI culture has no resources of its own, the set
            // found through its parent cultures is used instead.
            var resourceSet = Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
            foreach (DictionaryEntry item in resourceSet)
            {
                diction.Add(item.Key.ToString(), item.Value.ToString());
            }

            return diction;
        }

        public static string GetResxNameByValue(string value)
        {
            ResourceManager resourceManager = Resources.ResourceManager;
            // This uses CurrentCulture, whereas GetResources uses CurrentUICulture, so the two
            // methods can read different sets. When no value matches, FirstOrDefault yields a
            // default entry whose Key is null, so null is returned.
            var resourceKey = resourceManager.GetResourceSet(Thread.CurrentThread.CurrentCulture, true, true)
                                                .OfType<DictionaryEntry>()
                                                .FirstOrDefault(e => e.Value.ToString() == value).Key?.ToString();


            return resourceKey;
        }
    }

}
