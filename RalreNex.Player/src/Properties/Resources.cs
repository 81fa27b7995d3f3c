/*
 * Serves the player's UI strings from a per-language file, falling back to the embedded resources,
 * through static properties and one bindable instance. The static constructor loads the English
 * file and culture before anything else, so every text has a source from the first read. Static
 * text properties go through a custom ResourceManager that asks LocalizationStorage by a prefixed
 * key and falls back to the embedded resource of the same name. Setting Culture switches the
 * loaded file, then raises one change for all properties of Instance, whose getters read the
 * static properties again.
 */
namespace RalreNex.Player.Properties {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using GALVETIX.Localization;

    /// <summary>
    /// The player's texts in the chosen language: a language file Settings\lang.{language}.lxml
    /// beside the program (GALVETIX.Localization), else the English texts embedded in the
    /// assembly. Instance holds the same texts for bindings (ResourcesBindingExtension) and tells
    /// them when the language changes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    public class Resources {
        /// <summary>
        /// {0} takes a two-letter language name; e.g. "en" gives Settings\lang.en.lxml, the file
        /// the static constructor loads.
        /// </summary>
        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";

        /// <summary>
        /// Created on first use by ResourceManager and kept from then on; every text property reads
        /// through it.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Passed with each lookup but used only by the embedded fallback; the language file is
        /// chosen by SetLocalization alone.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Runs before any static member is used, so the English file and culture are in place
        /// before the first text is read and before Instance exists.
        /// </summary>
        static Resources() {
            LocalizationStorage.SetLocalization(String.Format(localizationFileTemplate, "en"));
            resourceCulture = new CultureInfo("en");
            // Instance is assigned only here and always as Resources_DO, which the cast in the
            // Culture setter relies on.
            Instance = new Resources_DO();
        }

        /// <summary>
        /// All members are static, so an instance of this class holds no state.
        /// </summary>
        internal Resources() {
        }

        /// <summary>
        /// The private setter keeps Instance fixed after the static constructor, so bindings can
        /// hold this one object for the program's life.
        /// </summary>
        public static IResources_DO Instance {
            get;
            private set;
        }

        /// <summary>
        /// Looks in the language file first, then in the embedded texts.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new RM();
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The language of the texts. Setting it chooses the language file by the two-letter
        /// language name (1049 and "ru-RU" both give Settings\lang.ru.lxml) and refreshes the
        /// bound texts.
        /// </summary>
        public static CultureInfo Culture {
            // Returns the culture last set here, not the thread's UI culture; it starts as "en".
            get {
                return resourceCulture;
            }
            set {
                // A null culture becomes InvariantCulture, whose two-letter name is "iv", so
                // Settings\lang.iv.lxml is the file asked for.
                resourceCulture = value ?? CultureInfo.InvariantCulture;
                // The language file is switched before Refresh, so bindings that re-read their
                // texts already get the new language.
                LocalizationStorage.SetLocalization(String.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName));
                ((Resources_DO)Instance).Refresh();
            }
        }

        /// <summary>
        /// The languages that have a language file.
        /// </summary>
        public static List<CultureInfo> GetInstalledCultures() {
            // The same template used by Culture is passed unformatted, with its {0} still in
            // place.
            return LocalizationStorage.GetInstalledCultures(localizationFileTemplate);
        }

        /// <summary>
        /// Each text property asks by its own name; a name missing from both the language file and
        /// the embedded resources gives null, as ResourceManager.GetString returns for an unknown
        /// name.
        /// </summary>
        public static string txtAudioDevice {
            get { return ResourceManager.GetString("txtAudioDevice", resourceCulture); }
        }

        public static string txtCancel {
            get { return ResourceManager.GetString("txtCancel", resourceCulture); }
        }

        public static string txtChannels {
            get { return ResourceManager.GetString("txtChannels", resourceCulture); }
        }

        public static string txtChannelsWinTitle {
            get { return ResourceManager.GetString("txtChannelsWinTitle", resourceCulture); }
        }

        public static string txtDefaultChName {
            get { return ResourceManager.GetString("txtDefaultChName", resourceCulture); }
        }

        public static string txtDg_Name {
            get { return ResourceManager.GetString("txtDg_Name", resourceCulture); }
        }

        public static string txtDg_Time {
            get { return ResourceManager.GetString("txtDg_Time", resourceCulture); }
        }

        public static string txtFrom {
            get { return ResourceManager.GetString("txtFrom", resourceCulture); }
        }

        public static string txtHide {
            get { return ResourceManager.GetString("txtHide", resourceCulture); }
        }

        public static string txtLeft {
            get { return ResourceManager.GetString("txtLeft", resourceCulture); }
        }

        public static string txtMainWinTitle {
            get { return ResourceManager.GetString("txtMainWinTitle", resourceCulture); }
        }

        public static string txtMute {
            get { return ResourceManager.GetString("txtMute", resourceCulture); }
        }

        public static string txtOK {
            get { return ResourceManager.GetString("txtOK", resourceCulture); }
        }

        public static string txtRight {
            get { return ResourceManager.GetString("txtRight", resourceCulture); }
        }

        public static string txtTit_AudioSettings {
            get { return ResourceManager.GetString("txtTit_AudioSettings", resourceCulture); }
        }

        public static string txtTrackListWinTitle {
            get { return ResourceManager.GetString("txtTrackListWinTitle", resourceCulture); }
        }

        public static string txtTt_Channels {
            get { return ResourceManager.GetString("txtTt_Channels", resourceCulture); }
        }

        public static string txtTt_Exit {
            get { return ResourceManager.GetString("txtTt_Exit", resourceCulture); }
        }

        public static string txtTt_Maximize {
            get { return ResourceManager.GetString("txtTt_Maximize", resourceCulture); }
        }

        public static string txtTt_Minimize {
            get { return ResourceManager.GetString("txtTt_Minimize", resourceCulture); }
        }

        public static string txtTt_Next {
            get { return ResourceManager.GetString("txtTt_Next", resourceCulture); }
        }

        public static string txtTt_Pause {
            get { return ResourceManager.GetString("txtTt_Pause", resourceCulture); }
        }

        public static string txtTt_Play {
            get { return ResourceManager.GetString("txtTt_Play", resourceCulture); }
        }

        public static string txtTt_Preview {
            get { return ResourceManager.GetString("txtTt_Preview", resourceCulture); }
        }

        public static string txtTt_Repeat {
            get { return ResourceManager.GetString("txtTt_Repeat", resourceCulture); }
        }

        public static string txtTt_RestoreDown {
            get { return ResourceManager.GetString("txtTt_RestoreDown", resourceCulture); }
        }

        public static string txtTt_Settings {
            get { return ResourceManager.GetString("txtTt_Settings", resourceCulture); }
        }

        public static string txtTt_Stop {
            get { return ResourceManager.GetString("txtTt_Stop", resourceCulture); }
        }

        public static string txtTt_TrackList {
            get { return ResourceManager.GetString("txtTt_TrackList", resourceCulture); }
        }

        public static string txtTt_Volume {
            get { return ResourceManager.GetString("txtTt_Volume", resourceCulture); }
        }

        public static string txtUnmute {
            get { return ResourceManager.GetString("txtUnmute", resourceCulture); }
        }

        /// <summary>
        /// Base name and assembly point the fallback at the embedded resources of this class.
        /// </summary>
        private class RM : System.Resources.ResourceManager {
            public RM()
                : base("RalreNex.Player.Properties.Resources", typeof(Resources).Assembly) {
            }

            /// <summary>
            /// The language-file key is the base name plus the text name, e.g. txtOK is looked up
            /// as RalreNex.Player.Properties.Resources.txtOK; a null answer falls through to the
            /// embedded text for the given culture.
            /// </summary>
            public override string GetString(string name, CultureInfo culture) {
                return LocalizationStorage.GetLocalizedString("RalreNex.Player.Properties.Resources." + name)
                    ?? base.GetString(name, culture);
            }

            /// <summary>
            /// Object requests are served as strings, so they take the same language-file-first
            /// path and never return a non-string resource.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture) {
                return GetString(name, culture);
            }
        }

        /// <summary>
        /// The texts for bindings; a change of language refreshes them all at once.
        /// </summary>
        private class Resources_DO : IResources_DO, INotifyPropertyChanged {
            /// <summary>
            /// Subscribed to by bindings; with no subscriber Refresh does nothing.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            internal void Refresh() {
                // An empty property name tells WPF bindings that every property changed, so one
                // event updates all texts at once.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
            }

            /// <summary>
            /// Each getter reads the static property anew rather than caching it, which is why a
            /// refresh after a language change yields the new text.
            /// </summary>
            public string txtAudioDevice {
                get { return Resources.txtAudioDevice; }
            }

            public string txtCancel {
                get { return Resources.txtCancel; }
            }

            public string txtChannels {
                get { return Resources.txtChannels; }
            }

            public string txtChannelsWinTitle {
                get { return Resources.txtChannelsWinTitle; }
            }

            public string txtDefaultChName {
                get { return Resources.txtDefaultChName; }
            }

            public string txtDg_Name {
                get { return Resources.txtDg_Name; }
            }

            public string txtDg_Time {
                get { return Resources.txtDg_Time; }
            }

            public string txtFrom {
                get { return Resources.txtFrom; }
            }

            public string txtHide {
                get { return Resources.txtHide; }
            }

            public string txtLeft {
                get { return Resources.txtLeft; }
            }

            public string txtMainWinTitle {
                get { return Resources.txtMainWinTitle; }
            }

            public string txtMute {
                get { return Resources.txtMute; }
            }

            public string txtOK {
                get { return Resources.txtOK; }
            }

            public string txtRight {
                get { return Resources.txtRight; }
            }

            public string txtTit_AudioSettings {
                get { return Resources.txtTit_AudioSettings; }
            }

            public string txtTrackListWinTitle {
                get { return Resources.txtTrackListWinTitle; }
            }

            public string txtTt_Channels {
                get { return Resources.txtTt_Channels; }
            }

            public string txtTt_Exit {
                get { return Resources.txtTt_Exit; }
            }

            public string txtTt_Maximize {
                get { return Resources.txtTt_Maximize; }
            }

            public string txtTt_Minimize {
                get { return Resources.txtTt_Minimize; }
            }

            public string txtTt_Next {
                get { return Resources.txtTt_Next; }
            }

            public string txtTt_Pause {
                get { return Resources.txtTt_Pause; }
            }

            public string txtTt_Play {
                get { return Resources.txtTt_Play; }
            }

            public string txtTt_Preview {
                get { return Resources.txtTt_Preview; }
            }

            public string txtTt_Repeat {
                get { return Resources.txtTt_Repeat; }
            }

            public string txtTt_RestoreDown {
                get { return Resources.txtTt_RestoreDown; }
            }

            public string txtTt_Settings {
                get { return Resources.txtTt_Settings; }
            }

            public string txtTt_Stop {
                get { return Resources.txtTt_Stop; }
            }

            public string txtTt_TrackList {
                get { return Resources.txtTt_TrackList; }
            }

            public string txtTt_Volume {
                get { return Resources.txtTt_Volume; }
            }

            public string txtUnmute {
                get { return Resources.txtUnmute; }
            }
        }
    }
}
