using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.Threading;
using System.Xml;

namespace GALVETIX.Swift.DevExpressMapEditor.Properties
{
    /// <summary>
    ///  Класс локализации
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        public delegate void LocalizationCultureChangedDelegate(CultureInfo Culture);

        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";

        private static LocalizationReader localizationReader = new LocalizationReader();
        private static ResourceManager resourceMan = null;
        private static CultureInfo resourceCulture = null;


        static Resources()
        {
            Instance = new Resources_DO();
            UpdateProperties();
        }

        private Resources()
        {
        }

        /// <summary>
        /// Returns managed collection of resources.
        /// </summary>
        public static IResources_DO Instance { get; private set; }

        /// <summary>
        /// Event notificator for CultureChanging.
        /// </summary>
        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new RM(localizationReader);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set
            {
                if (ReferenceEquals(resourceCulture, value))
                    return;
                resourceCulture = value;
                if (resourceCulture == null) resourceCulture = CultureInfo.InvariantCulture;
                localizationReader.ChangeLocalizationSourceFile(String.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName));
                if (LocalizationCultureChangedEvent != null)
                    LocalizationCultureChangedEvent(value);
                UpdateProperties();
            }
        }

        internal static string AddRadialRegionToolTip
        {
            get { return ResourceManager.GetString("AddRadialRegionToolTip", resourceCulture); }
        }

        internal static string AddRegionToolTip
        {
            get { return ResourceManager.GetString("AddRegionToolTip", resourceCulture); }
        }

        internal static string CachMapToolTip
        {
            get { return ResourceManager.GetString("CachMapToolTip", resourceCulture); }
        }

        internal static string DeleteRegionToolTip
        {
            get { return ResourceManager.GetString("DeleteRegionToolTip", resourceCulture); }
        }

        internal static string MapEditorToolTip
        {
            get { return ResourceManager.GetString("MapEditorToolTip", resourceCulture); }
        }

        internal static string OpenKMLFile
        {
            get { return ResourceManager.GetString("OpenKMLFile", resourceCulture); }
        }

        internal static string ShowOrHideRegionToolTip
        {
            get { return ResourceManager.GetString("ShowOrHideRegionToolTip", resourceCulture); }
        }

        internal static string ViewRegionToolTip
        {
            get { return ResourceManager.GetString("ViewRegionToolTip", resourceCulture); }
        }

        /// <summary>
        /// Returns list of installed languages.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures()
        {
            return localizationReader.GetInstalledCultures(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), localizationFileTemplate));
        }

        /// <summary>
        /// Returns list of installed languages.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures(string folderPath)
        {
            return localizationReader.GetInstalledCultures(Path.Combine(folderPath, localizationFileTemplate));
        }

        private static void UpdateProperties()
        {
            var dispatcher = ((DependencyObject)Instance).Dispatcher;
            if (dispatcher.CheckAccess())
            {
                UpdatePropertyiesSync();
            }
            else
            {
                dispatcher.BeginInvoke((ThreadStart)delegate
                {
                    UpdatePropertyiesSync();
                });
            }
        }

        private static void UpdatePropertyiesSync()
        {
            var r = Instance as Resources_DO;
            if (r == null) return;
            r.AddRadialRegionToolTip = AddRadialRegionToolTip;
            r.AddRegionToolTip = AddRegionToolTip;
            r.CachMapToolTip = CachMapToolTip;
            r.DeleteRegionToolTip = DeleteRegionToolTip;
            r.MapEditorToolTip = MapEditorToolTip;
            r.OpenKMLFile = OpenKMLFile;
            r.ShowOrHideRegionToolTip = ShowOrHideRegionToolTip;
            r.ViewRegionToolTip = ViewRegionToolTip;
        }

        private class RM : ResourceManager
        {
            public RM(LocalizationReader reader) : base("GALVETIX.Swift.DevExpressMapEditor.Properties.Resources", typeof(Resources).Assembly)
            {
                this.Reader = reader;
            }

            public LocalizationReader Reader { get; private set; }

            public override object GetObject(string name, CultureInfo culture)
            {
                if (Reader == null)
                    return base.GetObject(name, culture);

                var res = Reader.GetLocalizationString("GALVETIX.Swift.DevExpressMapEditor.Properties.Resources." + name);
                if (res == null)
                    res = base.GetString(name, culture);
                return res;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                if (Reader == null)
                    return base.GetString(name, culture);

                var res = Reader.GetLocalizationString("GALVETIX.Swift.DevExpressMapEditor.Properties.Resources." + name);
                if (res == null)
                    res = base.GetString(name, culture);
                if (res == null)
                    return "??? ?? ????";
                return res;
            }


        }

        private class LocalizationReader
        {

            private static readonly string appPath = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);

            private static Dictionary<string, string> defaultLocalizationDictionary = new Dictionary<string, string>();
            private static Dictionary<string, string> currentLocalizationDictionary = new Dictionary<string, string>();

            internal LocalizationReader()
            {
                defaultLocalizationDictionary = LoadLocalizationInfo(String.Format(localizationFileTemplate, "en"));
                currentLocalizationDictionary = defaultLocalizationDictionary;
            }

            internal void ChangeLocalizationSourceFile(string localizationFileName)
            {
                currentLocalizationDictionary = LoadLocalizationInfo(localizationFileName);
            }

            internal string GetLocalizationString(string resourceName)
            {
                string s;
                if (currentLocalizationDictionary.TryGetValue(resourceName, out s))
                    return s;
                if (defaultLocalizationDictionary.TryGetValue(resourceName, out s))
                    return s;
                return null;
            }

            internal List<CultureInfo> GetInstalledCultures(string localizationFileTemplate)
            {
                List<CultureInfo> result = new List<CultureInfo>();

                if (string.IsNullOrWhiteSpace(localizationFileTemplate)) return result;

                string dir = Path.GetDirectoryName(localizationFileTemplate);
                string mask = string.Format(Path.GetFileName(localizationFileTemplate), '*');

                if (!Directory.Exists(dir)) return result;

                string[] files = Directory.GetFiles(dir, mask, SearchOption.TopDirectoryOnly);
                foreach (string file in files)
                {
                    try
                    {
                        result.Add(new CultureInfo(Path.GetExtension(Path.GetFileNameWithoutExtension(file))
                                                       .Substring(1)));
                    }
                    catch { }
                }

                return result;
            }

            private Dictionary<string, string> LoadLocalizationInfo(string localizationFile)
            {
                localizationFile = Path.Combine(appPath, localizationFile);
                if (!File.Exists(localizationFile))
                    return defaultLocalizationDictionary;
                try
                {

                    var result = new Dictionary<string, string>();
                    var xml = new XmlDocument();
                    xml.Load(localizationFile);
                    var root = xml["root"];
                    foreach (XmlElement t in root.ChildNodes)
                    {
                        var key = Decrypter.Decrypt(t.Attributes["key"].Value);
                        result[key] = t.InnerText;
                    }
                    return result;
                }
                catch (Exception e)
                {
                    throw new Exception(localizationFile, e);
                }
            }


            private static class Decrypter
            {
                public static string Decrypt(string value)
                {
                    var data = Decrypt(HexToArray(value));
                    return Encoding.UTF8.GetString(data).TrimEnd('\0');
                }

                public static byte[] Decrypt(byte[] data)
                {
                    var size = (data.Length / 8) * 8;
                    if (size < data.Length) size += 8;
                    var buffer = new byte[size];
                    for (int i = 0; i < size; i += 8)
                    {
                        uint p = readInt(data, i);
                        uint q = readInt(data, i + 4);
                        uint r = 0xC6EF3720;
                        uint delta = 0x9E3779B9;
                        uint key0 = 0xED2578AC;
                        uint key1 = 0xAF890564;
                        uint key2 = 0x3DA079E2;
                        uint key3 = 0x7643FBC1;
                        for (var j = 0; j < 32; j++)
                        {
                            q -= ((p << 4) + key3) ^ (p + r) ^ ((p >> 5) + key2);
                            p -= ((q << 4) + key1) ^ (q + r) ^ ((q >> 5) + key0);
                            r -= delta;
                        }
                        writeInt(buffer, i, p);
                        writeInt(buffer, i + 4, q);
                    }
                    return buffer;
                }

                private static byte[] HexToArray(string value)
                {
                    var size = value.Length / 2;
                    var result = new byte[size];
                    for (int i = 0, j = 0; i < size; ++i, j += 2)
                    {
                        result[i] = byte.Parse(value.Substring(j, 2), System.Globalization.NumberStyles.HexNumber);
                    }
                    return result;
                }

                private static uint readInt(byte[] data, int offset)
                {
                    uint res = 0;
                    for (var i = 0; i < 4; ++i)
                    {
                        res <<= 8;
                        if (offset + i < data.Length)
                            res |= data[offset + i];
                    }
                    return res;
                }

                private static void writeInt(byte[] data, int offset, uint value)
                {
                    for (int i = 0; i < 4; ++i)
                    {
                        if (offset + 3 - i < data.Length)
                            data[offset + 3 - i] = unchecked((byte)(value & 0xFF));
                        value >>= 8;
                    }
                }
            }
        }

        private class Resources_DO : DependencyObject, IResources_DO
        {
            private static readonly DependencyPropertyKey AddRadialRegionToolTipPropertyKey = DependencyProperty.RegisterReadOnly("AddRadialRegionToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty AddRadialRegionToolTipProperty = AddRadialRegionToolTipPropertyKey.DependencyProperty;
            public string AddRadialRegionToolTip
            {
                get { return (string)GetValue(AddRadialRegionToolTipProperty); }
                internal set { SetValue(AddRadialRegionToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey AddRegionToolTipPropertyKey = DependencyProperty.RegisterReadOnly("AddRegionToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty AddRegionToolTipProperty = AddRegionToolTipPropertyKey.DependencyProperty;
            public string AddRegionToolTip
            {
                get { return (string)GetValue(AddRegionToolTipProperty); }
                internal set { SetValue(AddRegionToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey CachMapToolTipPropertyKey = DependencyProperty.RegisterReadOnly("CachMapToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty CachMapToolTipProperty = CachMapToolTipPropertyKey.DependencyProperty;
            public string CachMapToolTip
            {
                get { return (string)GetValue(CachMapToolTipProperty); }
                internal set { SetValue(CachMapToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey DeleteRegionToolTipPropertyKey = DependencyProperty.RegisterReadOnly("DeleteRegionToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty DeleteRegionToolTipProperty = DeleteRegionToolTipPropertyKey.DependencyProperty;
            public string DeleteRegionToolTip
            {
                get { return (string)GetValue(DeleteRegionToolTipProperty); }
                internal set { SetValue(DeleteRegionToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey MapEditorToolTipPropertyKey = DependencyProperty.RegisterReadOnly("MapEditorToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty MapEditorToolTipProperty = MapEditorToolTipPropertyKey.DependencyProperty;
            public string MapEditorToolTip
            {
                get { return (string)GetValue(MapEditorToolTipProperty); }
                internal set { SetValue(MapEditorToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey OpenKMLFilePropertyKey = DependencyProperty.RegisterReadOnly("OpenKMLFile", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty OpenKMLFileProperty = OpenKMLFilePropertyKey.DependencyProperty;
            public string OpenKMLFile
            {
                get { return (string)GetValue(OpenKMLFileProperty); }
                internal set { SetValue(OpenKMLFilePropertyKey, value); }
            }

            private static readonly DependencyPropertyKey ShowOrHideRegionToolTipPropertyKey = DependencyProperty.RegisterReadOnly("ShowOrHideRegionToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty ShowOrHideRegionToolTipProperty = ShowOrHideRegionToolTipPropertyKey.DependencyProperty;
            public string ShowOrHideRegionToolTip
            {
                get { return (string)GetValue(ShowOrHideRegionToolTipProperty); }
                internal set { SetValue(ShowOrHideRegionToolTipPropertyKey, value); }
            }

            private static readonly DependencyPropertyKey ViewRegionToolTipPropertyKey = DependencyProperty.RegisterReadOnly("ViewRegionToolTip", typeof(string), typeof(Resources.Resources_DO), new PropertyMetadata());
            public static readonly DependencyProperty ViewRegionToolTipProperty = ViewRegionToolTipPropertyKey.DependencyProperty;
            public string ViewRegionToolTip
            {
                get { return (string)GetValue(ViewRegionToolTipProperty); }
                internal set { SetValue(ViewRegionToolTipPropertyKey, value); }
            }
        }
    }
}
