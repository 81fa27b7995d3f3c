using System;
using System.Collections.Generic;
using System.Windows;
using RalreNex.Player.Themes;

namespace RalreNex.Player.Core
{
    /// <summary>
    /// Loads the look of a view once, before its first instance: the resource dictionary
    /// Themes/{view type}/{class name}.xaml of the view's assembly, merged into the application's
    /// resources, where its style for the class applies to every instance.
    /// </summary>
    public static class ThemeManager
    {
        private static readonly HashSet<string> s_loaded = new HashSet<string>();

        public static void LoadTheme(Type type, ViewType viewType)
        {
            // Outside a running application (a designer, a test) there is nothing to merge into.
            if (Application.Current == null)
            {
                return;
            }
            string path = string.Format("/{0};component/Themes/{1}/{2}.xaml", type.Assembly.GetName().Name, viewType, type.Name);
            if (!s_loaded.Add(path))
            {
                return;
            }
            var theme = (ResourceDictionary)Application.LoadComponent(new Uri(path, UriKind.Relative));
            Application.Current.Resources.MergedDictionaries.Add(theme);
        }
    }
}
