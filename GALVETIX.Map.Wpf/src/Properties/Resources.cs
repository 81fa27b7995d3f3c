namespace GALVETIX.Map.Wpf.Properties {
    using GALVETIX.Map.Wpf;
    using GALVETIX.Localization;
    using System;
    using System.IO;
    using System.Globalization;
    using System.Reflection;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Markup;
    using System.Resources;

    /// <summary>
    /// Класс локализации ресурсов.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class Resources {
        /// <summary>
        /// Шаблон пути для файлов локализации.
        /// </summary>
        internal const string localizationFileTemplate = @"Settings\lang.{0}.lxml";
        
        /// <summary>
        /// Читатель файлов локализации.
        /// </summary>
        private static LocalizationReader localizationReader;

        /// <summary>
        /// Менеджер загрузки локализованных ресурсов. 
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Текущая культура (язык локализации).
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// Runs once, before the first use of any static member. The order below matters. The
        /// reader must exist before any text is read. Instance must be assigned before
        /// UpdateProperties, which silently copies nothing while Instance is null.
        /// </summary>
        static Resources() {

            // Creating the reader already selects the English language file, so the texts read at
            // the end of this constructor come from that file.
            localizationReader = new LocalizationReader();

            // Set directly rather than through Culture, so no second file load happens and
            // LocalizationCultureChangedEvent is not raised at startup. Keep this "en" in step
            // with the file the reader constructor loads.
            resourceCulture = new CultureInfo("en");
            // The only place Instance is assigned. Bindings made by ResourcesBindingExtension hold
            // this object as their Source, so replacing it later would leave existing screens
            // bound to the old object.
            Instance = new Resources_DO();

            // Fills every Resources_DO property, so bound screens show English texts before any
            // language change.
            UpdateProperties();
        }
        
        /// <summary>
        /// Everything here is static. Screens reach the texts through Instance or the static
        /// properties, not through objects of this class.
        /// </summary>
        internal Resources() {
        }
        
        /// <summary>
        /// Объект-одиночка класса локализации.
        /// Позволяет получить доступ к ресурсам локализации
        /// через экземпляр класса.
        /// </summary>
        public static IResources_DO Instance {
            get;
            // Private setter: outside code can read the bindable object but cannot swap it.
            private set;
        }
        
        /// <summary>
        /// Менеджер локализации.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first use. By then the static constructor has run, so the RM receives
                // a non-null reader and looks in the language file first.
                if ((resourceMan == null)) {
                    resourceMan = new RM(localizationReader);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Делегат вызываемый при изменении языка (culture).
        /// </summary>
        /// <param name="Culture">Новый "язык".</param>
        public delegate void LocalizationCultureChangedDelegate(global::System.Globalization.CultureInfo Culture);
        
        /// <summary>
        /// Событие, вызываемое при изменении языка (Culture).
        /// </summary>
        public static event LocalizationCultureChangedDelegate LocalizationCultureChangedEvent;
             
        /// <summary>
        /// Перегружает текущую культуру ресурсов (язык локализации) для
        /// текущего потока исполнения. 
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                // Never null after the static constructor: it starts as "en", and the setter turns
                // null into InvariantCulture.
                return resourceCulture;
            }
            set {
                // Only the very same object is skipped. Assigning a different CultureInfo for the
                // same language still reloads the file, raises the event and refreshes all texts.
                // For example, a new CultureInfo("en") while the startup "en" object is current.
                if (Object.ReferenceEquals(resourceCulture, value)) {
                    return;
                }
                resourceCulture = value;
                // Null means the invariant culture. Its TwoLetterISOLanguageName is "iv", so the
                // file sought becomes Settings\lang.iv.lxml.
                if (resourceCulture == null) {
                    resourceCulture = CultureInfo.InvariantCulture;
                }

                // Only the two-letter language picks the file, so regional cultures share one.
                // "ru-RU" and "ru" both give Settings\lang.ru.lxml, and "de-DE" gives
                // Settings\lang.de.lxml.
                localizationReader.ChangeLocalizationSourceFile(
                    String.Format(localizationFileTemplate, resourceCulture.TwoLetterISOLanguageName)
                );

                // Handlers receive the value exactly as assigned, so they get null when null was
                // assigned, even though Culture already reads back InvariantCulture. They run
                // after the new file is selected but before Instance is refreshed. At that point
                // the static text properties already return the new language, while Instance still
                // holds the old one. The event is static, so subscribers are kept alive until they
                // unsubscribe.
                if (LocalizationCultureChangedEvent != null) {
                    LocalizationCultureChangedEvent(value);
                }

                // Done last so that Instance picks up texts from the newly selected file.
                UpdateProperties();
            }
        }


        /// <summary>
        /// Поиск строки локализации "Отмена".
        /// </summary>
        public static string txtCancel {
            get {
                // The culture matters only to the embedded-resource fallback inside RM. The
                // language-file lookup ignores it and uses whichever file was selected last. The
                // result is never null, because RM returns a placeholder for unknown keys.
                return ResourceManager.GetString("txtCancel", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Получение тайла:".
        /// </summary>
        public static string txtRequestMapTileColon {
            get {
                return ResourceManager.GetString("txtRequestMapTileColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Thunderforest API keys:".
        /// </summary>
        public static string txtThunderforestAPIKeysColon {
            get {
                return ResourceManager.GetString("txtThunderforestAPIKeysColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Baidu API key:".
        /// </summary>
        public static string txtBaiduAPIKeysColon {
            get {
                return ResourceManager.GetString("txtBaiduAPIKeysColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Google API keys:".
        /// </summary>
        public static string txtGoogleAPIKeysColon {
            get {
                return ResourceManager.GetString("txtGoogleAPIKeysColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Yandex API keys:".
        /// </summary>
        public static string txtYandexAPIKeysColon {
            get {
                return ResourceManager.GetString("txtYandexAPIKeysColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Bing maps keys:".
        /// </summary>
        public static string txtBingMapsKeysColon {
            get {
                return ResourceManager.GetString("txtBingMapsKeysColon", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "дн".
        /// </summary>
        public static string txt_days {
            get {
                return ResourceManager.GetString("txt_days", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Настройка карт".
        /// </summary>
        public static string txtMapConfiguration {
            get {
                return ResourceManager.GetString("txtMapConfiguration", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Тестирование".
        /// </summary>
        public static string txt_Test {
            get {
                return ResourceManager.GetString("txt_Test", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Закрыть".
        /// </summary>
        public static string txtBulkLoad_ButtonClose {
            get {
                return ResourceManager.GetString("txtBulkLoad_ButtonClose", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Запуск".
        /// </summary>
        public static string txtBulkLoad_ButtonStart {
            get {
                return ResourceManager.GetString("txtBulkLoad_ButtonStart", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Остановка".
        /// </summary>
        public static string txtBulkLoad_ButtonStop {
            get {
                return ResourceManager.GetString("txtBulkLoad_ButtonStop", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Устаревшие тайлы:".
        /// </summary>
        public static string txtBulkLoad_ExpireTilesDays {
            get {
                return ResourceManager.GetString("txtBulkLoad_ExpireTilesDays", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Прогресс".
        /// </summary>
        public static string txtBulkLoad_Progress {
            get {
                return ResourceManager.GetString("txtBulkLoad_Progress", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Перезагрузить все тайлы".
        /// </summary>
        public static string txtBulkLoad_RedownloadAllTiles {
            get {
                return ResourceManager.GetString("txtBulkLoad_RedownloadAllTiles", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Регион".
        /// </summary>
        public static string txtBulkLoad_Region {
            get {
                return ResourceManager.GetString("txtBulkLoad_Region", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Получение тайлов карты".
        /// </summary>
        public static string txtBulkLoad_ReportText {
            get {
                return ResourceManager.GetString("txtBulkLoad_ReportText", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Показать как часть".
        /// </summary>
        public static string txtBulkLoad_ShowPreview {
            get {
                return ResourceManager.GetString("txtBulkLoad_ShowPreview", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Показать прогресс".
        /// </summary>
        public static string txtBulkLoad_ShowProgress {
            get {
                return ResourceManager.GetString("txtBulkLoad_ShowProgress", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "остановить".
        /// </summary>
        public static string txtBulkLoad_StopDownloading {
            get {
                return ResourceManager.GetString("txtBulkLoad_StopDownloading", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Кэширование карт".
        /// </summary>
        public static string txtBulkLoad_Title {
            get {
                return ResourceManager.GetString("txtBulkLoad_Title", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Масштаб:".
        /// </summary>
        public static string txtBulkLoad_Zoom {
            get {
                return ResourceManager.GetString("txtBulkLoad_Zoom", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Процесс загрузки уже запущен".
        /// </summary>
        public static string txtDownloadProcessAlreadyRunning {
            get {
                return ResourceManager.GetString("txtDownloadProcessAlreadyRunning", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Загрузка с этой карты невозможна.".
        /// </summary>
        public static string txtOfflineMapDoesNotSupportDownloading {
            get {
                return ResourceManager.GetString("txtOfflineMapDoesNotSupportDownloading", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Недопустимый символ {0} в имени {1}".
        /// </summary>
        public static string txtIllegalSymbilsInFolderName_VVV {
            get {
                // Per the summary, the text has two slots, {0} for the symbol and {1} for the
                // name. String.Format with fewer arguments than the highest slot throws
                // FormatException.
                return ResourceManager.GetString("txtIllegalSymbilsInFolderName_VVV", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Неверный путь директории кэша.".
        /// </summary>
        public static string txtTooLongDirectoryName {
            get {
                return ResourceManager.GetString("txtTooLongDirectoryName", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Невозможно создать папку {0}".
        /// </summary>
        public static string txtCannotCreateDirectory {
            get {
                // Per the summary, the text has one slot, {0}, for the folder.
                return ResourceManager.GetString("txtCannotCreateDirectory", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Не загружено:".
        /// </summary>
        public static string txtBulkLoad_Failed {
            get {
                return ResourceManager.GetString("txtBulkLoad_Failed", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "из локального кэша".
        /// </summary>
        public static string txtBulkLoad_InLocalCache {
            get {
                return ResourceManager.GetString("txtBulkLoad_InLocalCache", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Загружено с сервера:".
        /// </summary>
        public static string txtBulkLoad_LoadedFromWeb {
            get {
                return ResourceManager.GetString("txtBulkLoad_LoadedFromWeb", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Загружено уровней:".
        /// </summary>
        public static string txtBulkLoad_LoadedLevel {
            get {
                return ResourceManager.GetString("txtBulkLoad_LoadedLevel", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Статус".
        /// </summary>
        public static string txtBulkLoad_Status {
            get {
                return ResourceManager.GetString("txtBulkLoad_Status", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Всего тайлов к загрузке:".
        /// </summary>
        public static string txtBulkLoad_TilesToDownload {
            get {
                return ResourceManager.GetString("txtBulkLoad_TilesToDownload", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Обновлено на сервере:".
        /// </summary>
        public static string txtBulkLoad_UpdatedFromWeb {
            get {
                return ResourceManager.GetString("txtBulkLoad_UpdatedFromWeb", resourceCulture);
            }
        }

        /// <summary>
        /// Поиск строки локализации "Уровни масштабирования:".
        /// </summary>
        public static string txtBulkLoad_ZoomLevel {
            get {
                return ResourceManager.GetString("txtBulkLoad_ZoomLevel", resourceCulture);
            }
        }

        /// <summary>
        /// Passes the template with its relative path unchanged. The {0} in it is left for
        /// LocalizationStorage to fill.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures() {
            return LocalizationStorage.GetInstalledCultures(localizationFileTemplate);
        }

        /// <summary>
        /// Example: folderPath "bin" gives "bin\Settings\lang.{0}.lxml". Path.Combine ignores
        /// folderPath when the second part is rooted, so localizationFileTemplate has to stay
        /// relative.
        /// </summary>
        internal static List<CultureInfo> GetInstalledCultures(string folderPath) {
            return LocalizationStorage.GetInstalledCultures(Path.Combine(folderPath, localizationFileTemplate));
        }
        
        /// <summary>
        /// Pushes the current texts into Instance so bound screens follow the language.
        /// PropertyChanged is raised on whichever thread runs the copy.
        /// </summary>
        private static void UpdateProperties() {

            // Copies inline when the calling thread owns Dispatcher.CurrentDispatcher. Otherwise
            // the copy is queued, and until it runs Instance still shows the previous texts.
            if (System.Windows.Threading.Dispatcher.CurrentDispatcher.Thread == System.Threading.Thread.CurrentThread) {
                UpdatePropertyiesSync();
            }
            else {
                System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new System.Threading.ThreadStart(() => {
                    UpdatePropertyiesSync();
                }));
            }

        }

        private static void UpdatePropertyiesSync() {
            // The cast gives null while Instance is unset or holds another IResources_DO
            // implementation. Then nothing is copied and no error is raised.
            var obj = Instance as Resources_DO;
            if (obj == null) {
                return;
            }
            // Each assignment raises PropertyChanged even when the text did not change, so one
            // refresh sends 36 notifications. A property added to Resources_DO must also be copied
            // here, or it keeps null or the texts of the previous language.
            obj.txtCancel = txtCancel;
            obj.txtRequestMapTileColon = txtRequestMapTileColon;
            obj.txtThunderforestAPIKeysColon = txtThunderforestAPIKeysColon;
            obj.txtBaiduAPIKeysColon = txtBaiduAPIKeysColon;
            obj.txtGoogleAPIKeysColon = txtGoogleAPIKeysColon;
            obj.txtYandexAPIKeysColon = txtYandexAPIKeysColon;
            obj.txtBingMapsKeysColon = txtBingMapsKeysColon;
            obj.txt_days = txt_days;
            obj.txtMapConfiguration = txtMapConfiguration;
            obj.txt_Test = txt_Test;
            obj.txtBulkLoad_ButtonClose = txtBulkLoad_ButtonClose;
            obj.txtBulkLoad_ButtonStart = txtBulkLoad_ButtonStart;
            obj.txtBulkLoad_ButtonStop = txtBulkLoad_ButtonStop;
            obj.txtBulkLoad_ExpireTilesDays = txtBulkLoad_ExpireTilesDays;
            obj.txtBulkLoad_Progress = txtBulkLoad_Progress;
            obj.txtBulkLoad_RedownloadAllTiles = txtBulkLoad_RedownloadAllTiles;
            obj.txtBulkLoad_Region = txtBulkLoad_Region;
            obj.txtBulkLoad_ReportText = txtBulkLoad_ReportText;
            obj.txtBulkLoad_ShowPreview = txtBulkLoad_ShowPreview;
            obj.txtBulkLoad_ShowProgress = txtBulkLoad_ShowProgress;
            obj.txtBulkLoad_StopDownloading = txtBulkLoad_StopDownloading;
            obj.txtBulkLoad_Title = txtBulkLoad_Title;
            obj.txtBulkLoad_Zoom = txtBulkLoad_Zoom;
            obj.txtDownloadProcessAlreadyRunning = txtDownloadProcessAlreadyRunning;
            obj.txtOfflineMapDoesNotSupportDownloading = txtOfflineMapDoesNotSupportDownloading;
            obj.txtIllegalSymbilsInFolderName_VVV = txtIllegalSymbilsInFolderName_VVV;
            obj.txtTooLongDirectoryName = txtTooLongDirectoryName;
            obj.txtCannotCreateDirectory = txtCannotCreateDirectory;
            obj.txtBulkLoad_Failed = txtBulkLoad_Failed;
            obj.txtBulkLoad_InLocalCache = txtBulkLoad_InLocalCache;
            obj.txtBulkLoad_LoadedFromWeb = txtBulkLoad_LoadedFromWeb;
            obj.txtBulkLoad_LoadedLevel = txtBulkLoad_LoadedLevel;
            obj.txtBulkLoad_Status = txtBulkLoad_Status;
            obj.txtBulkLoad_TilesToDownload = txtBulkLoad_TilesToDownload;
            obj.txtBulkLoad_UpdatedFromWeb = txtBulkLoad_UpdatedFromWeb;
            obj.txtBulkLoad_ZoomLevel = txtBulkLoad_ZoomLevel;
        }
        
        /// <summary>
        /// Класс загрузчика локализованных ресурсов. 
        /// </summary>
        private class RM : System.Resources.ResourceManager {
            /// <summary>
            /// Читатель файлов локализации.
            /// </summary>
            public LocalizationReader Reader {
                // Assigned only by the constructor. Resources passes its static reader, which the
                // static constructor has already created.
                get; private set;
            }
            /// <summary>
            /// Looks in the language file first, then falls back to the resources embedded in this
            /// assembly under the name "GALVETIX.Map.Wpf.Properties.Resources". If that embedded
            /// resource set cannot be found at all, the base lookup throws
            /// MissingManifestResourceException instead of returning null.
            /// </summary>
            public RM(LocalizationReader reader)
                : base("GALVETIX.Map.Wpf.Properties.Resources", typeof(GALVETIX.Map.Wpf.Properties.Resources).Assembly) {
                Reader = reader;
            }

            public override object GetObject(string name, CultureInfo culture) {
                // With no reader, this behaves as a plain ResourceManager.
                if (Reader == null) {
                    return base.GetObject(name, culture);
                }
                // Keys in the language file carry the full class name as a prefix: "txtCancel" is
                // looked up as "GALVETIX.Map.Wpf.Properties.Resources.txtCancel". Renaming the
                // class or namespace without changing this prefix and the files sends every lookup
                // to the fallback.
                string returnStr = Reader.GetLocalizationString("GALVETIX.Map.Wpf.Properties.Resources." + name);
                // Only null counts as not found. Any text present in the file, whatever its
                // content, is returned as is.
                if (returnStr == null) {
                    // The fallback reads a string even here, so this method returns either a
                    // string or null. Unlike GetString, it gives null for an unknown key rather
                    // than a placeholder.
                    returnStr = base.GetString(name, culture);
                }
                return returnStr;
            }

            public override string GetString(string name, CultureInfo culture) {
                // In this branch the base result is returned directly, so it can be null; the
                // placeholder below applies only when a reader is present.
                if (Reader == null) {
                    return base.GetString(name, culture);
                }
                // Same prefixed lookup and fallback order as GetObject.
                string returnStr = Reader.GetLocalizationString("GALVETIX.Map.Wpf.Properties.Resources." + name);
                if (returnStr == null) {
                    returnStr = base.GetString(name, culture);
                }
                // A fixed placeholder is returned instead of null, so callers and bindings always
                // get a non-null string. Seeing it on screen means the key is in neither the
                // language file nor the embedded resources.
                if (returnStr == null) {
                    return "??? ?? ????";
                }
                else {
                    return returnStr;
                }
            }
        }

        /// <summary>
        /// Класс-читатель файлов локализации.
        /// </summary>
        internal class LocalizationReader {

            /// <summary>
            /// Selects the English file as soon as the reader exists. The literal path is the
            /// template with "en" filled in. Keep it, localizationFileTemplate and the "en" culture
            /// set in the static constructor in step.
            /// </summary>
            internal LocalizationReader() {
                LocalizationStorage.SetLocalization(@"Settings\lang.en.lxml");
            }

            /// <summary>
            /// Смена языка (файла локализации) отображения локализации
            /// </summary>
            internal void ChangeLocalizationSourceFile(string localizationFileName) {
                // The reader has no fields of its own. The file choice is handed to
                // LocalizationStorage, and GetLocalizationString reads back through it.
                LocalizationStorage.SetLocalization(localizationFileName);
            }

            internal string GetLocalizationString(string resourceName) {
                // RM treats a null result as absent from the file and falls back to the embedded
                // resources.
                return LocalizationStorage.GetLocalizedString(resourceName);
            }
        }

        /// <summary>
        /// Bindable copy of the texts that screens bind to. The class is private, so only Resources
        /// reaches its setters; UpdatePropertyiesSync is what sets them. Each setter raises
        /// PropertyChanged unconditionally, with no check for an unchanged value.
        /// </summary>
        private class Resources_DO : IResources_DO, INotifyPropertyChanged {
            private string _txtCancel;
            private string _txtRequestMapTileColon;
            private string _txtThunderforestAPIKeysColon;
            private string _txtBaiduAPIKeysColon;
            private string _txtGoogleAPIKeysColon;
            private string _txtYandexAPIKeysColon;
            private string _txtBingMapsKeysColon;
            private string _txt_days;
            private string _txtMapConfiguration;
            private string _txt_Test;
            private string _txtBulkLoad_ButtonClose;
            private string _txtBulkLoad_ButtonStart;
            private string _txtBulkLoad_ButtonStop;
            private string _txtBulkLoad_ExpireTilesDays;
            private string _txtBulkLoad_Progress;
            private string _txtBulkLoad_RedownloadAllTiles;
            private string _txtBulkLoad_Region;
            private string _txtBulkLoad_ReportText;
            private string _txtBulkLoad_ShowPreview;
            private string _txtBulkLoad_ShowProgress;
            private string _txtBulkLoad_StopDownloading;
            private string _txtBulkLoad_Title;
            private string _txtBulkLoad_Zoom;
            private string _txtDownloadProcessAlreadyRunning;
            private string _txtOfflineMapDoesNotSupportDownloading;
            private string _txtIllegalSymbilsInFolderName_VVV;
            private string _txtTooLongDirectoryName;
            private string _txtCannotCreateDirectory;
            private string _txtBulkLoad_Failed;
            private string _txtBulkLoad_InLocalCache;
            private string _txtBulkLoad_LoadedFromWeb;
            private string _txtBulkLoad_LoadedLevel;
            private string _txtBulkLoad_Status;
            private string _txtBulkLoad_TilesToDownload;
            private string _txtBulkLoad_UpdatedFromWeb;
            private string _txtBulkLoad_ZoomLevel;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string name) {
                // The handler is copied first, so an unsubscribe on another thread between the
                // null check and the call cannot leave a null to invoke.
                var handler = PropertyChanged;
                if (handler != null) {
                    handler.Invoke(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// Поиск строки локализации "Отмена".
            /// </summary>
            public string txtCancel {
                get {
                    return _txtCancel;
                }
                set {
                    _txtCancel = value;
                    // The string passed must equal the property name exactly. WPF matches it
                    // against the binding path, and a mismatch leaves bound screens on the old
                    // text without any error.
                    OnPropertyChanged("txtCancel");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Получение тайла:".
            /// </summary>
            public string txtRequestMapTileColon {
                get {
                    return _txtRequestMapTileColon;
                }
                set {
                    _txtRequestMapTileColon = value;
                    OnPropertyChanged("txtRequestMapTileColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Thunderforest API keys:".
            /// </summary>
            public string txtThunderforestAPIKeysColon {
                get {
                    return _txtThunderforestAPIKeysColon;
                }
                set {
                    _txtThunderforestAPIKeysColon = value;
                    OnPropertyChanged("txtThunderforestAPIKeysColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Baidu API key:".
            /// </summary>
            public string txtBaiduAPIKeysColon {
                get {
                    return _txtBaiduAPIKeysColon;
                }
                set {
                    _txtBaiduAPIKeysColon = value;
                    OnPropertyChanged("txtBaiduAPIKeysColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Google API keys:".
            /// </summary>
            public string txtGoogleAPIKeysColon {
                get {
                    return _txtGoogleAPIKeysColon;
                }
                set {
                    _txtGoogleAPIKeysColon = value;
                    OnPropertyChanged("txtGoogleAPIKeysColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Yandex API keys:".
            /// </summary>
            public string txtYandexAPIKeysColon {
                get {
                    return _txtYandexAPIKeysColon;
                }
                set {
                    _txtYandexAPIKeysColon = value;
                    OnPropertyChanged("txtYandexAPIKeysColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Bing maps keys:".
            /// </summary>
            public string txtBingMapsKeysColon {
                get {
                    return _txtBingMapsKeysColon;
                }
                set {
                    _txtBingMapsKeysColon = value;
                    OnPropertyChanged("txtBingMapsKeysColon");
                }
            }

            /// <summary>
            /// Поиск строки локализации "дн".
            /// </summary>
            public string txt_days {
                get {
                    return _txt_days;
                }
                set {
                    _txt_days = value;
                    OnPropertyChanged("txt_days");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Настройка карт".
            /// </summary>
            public string txtMapConfiguration {
                get {
                    return _txtMapConfiguration;
                }
                set {
                    _txtMapConfiguration = value;
                    OnPropertyChanged("txtMapConfiguration");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Тестирование".
            /// </summary>
            public string txt_Test {
                get {
                    return _txt_Test;
                }
                set {
                    _txt_Test = value;
                    OnPropertyChanged("txt_Test");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Закрыть".
            /// </summary>
            public string txtBulkLoad_ButtonClose {
                get {
                    return _txtBulkLoad_ButtonClose;
                }
                set {
                    _txtBulkLoad_ButtonClose = value;
                    OnPropertyChanged("txtBulkLoad_ButtonClose");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Запуск".
            /// </summary>
            public string txtBulkLoad_ButtonStart {
                get {
                    return _txtBulkLoad_ButtonStart;
                }
                set {
                    _txtBulkLoad_ButtonStart = value;
                    OnPropertyChanged("txtBulkLoad_ButtonStart");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Остановка".
            /// </summary>
            public string txtBulkLoad_ButtonStop {
                get {
                    return _txtBulkLoad_ButtonStop;
                }
                set {
                    _txtBulkLoad_ButtonStop = value;
                    OnPropertyChanged("txtBulkLoad_ButtonStop");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Устаревшие тайлы:".
            /// </summary>
            public string txtBulkLoad_ExpireTilesDays {
                get {
                    return _txtBulkLoad_ExpireTilesDays;
                }
                set {
                    _txtBulkLoad_ExpireTilesDays = value;
                    OnPropertyChanged("txtBulkLoad_ExpireTilesDays");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Прогресс".
            /// </summary>
            public string txtBulkLoad_Progress {
                get {
                    return _txtBulkLoad_Progress;
                }
                set {
                    _txtBulkLoad_Progress = value;
                    OnPropertyChanged("txtBulkLoad_Progress");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Перезагрузить все тайлы".
            /// </summary>
            public string txtBulkLoad_RedownloadAllTiles {
                get {
                    return _txtBulkLoad_RedownloadAllTiles;
                }
                set {
                    _txtBulkLoad_RedownloadAllTiles = value;
                    OnPropertyChanged("txtBulkLoad_RedownloadAllTiles");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Регион".
            /// </summary>
            public string txtBulkLoad_Region {
                get {
                    return _txtBulkLoad_Region;
                }
                set {
                    _txtBulkLoad_Region = value;
                    OnPropertyChanged("txtBulkLoad_Region");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Получение тайлов карты".
            /// </summary>
            public string txtBulkLoad_ReportText {
                get {
                    return _txtBulkLoad_ReportText;
                }
                set {
                    _txtBulkLoad_ReportText = value;
                    OnPropertyChanged("txtBulkLoad_ReportText");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Показать как часть".
            /// </summary>
            public string txtBulkLoad_ShowPreview {
                get {
                    return _txtBulkLoad_ShowPreview;
                }
                set {
                    _txtBulkLoad_ShowPreview = value;
                    OnPropertyChanged("txtBulkLoad_ShowPreview");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Показать прогресс".
            /// </summary>
            public string txtBulkLoad_ShowProgress {
                get {
                    return _txtBulkLoad_ShowProgress;
                }
                set {
                    _txtBulkLoad_ShowProgress = value;
                    OnPropertyChanged("txtBulkLoad_ShowProgress");
                }
            }

            /// <summary>
            /// Поиск строки локализации "остановить".
            /// </summary>
            public string txtBulkLoad_StopDownloading {
                get {
                    return _txtBulkLoad_StopDownloading;
                }
                set {
                    _txtBulkLoad_StopDownloading = value;
                    OnPropertyChanged("txtBulkLoad_StopDownloading");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Кэширование карт".
            /// </summary>
            public string txtBulkLoad_Title {
                get {
                    return _txtBulkLoad_Title;
                }
                set {
                    _txtBulkLoad_Title = value;
                    OnPropertyChanged("txtBulkLoad_Title");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Масштаб:".
            /// </summary>
            public string txtBulkLoad_Zoom {
                get {
                    return _txtBulkLoad_Zoom;
                }
                set {
                    _txtBulkLoad_Zoom = value;
                    OnPropertyChanged("txtBulkLoad_Zoom");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Процесс загрузки уже запущен".
            /// </summary>
            public string txtDownloadProcessAlreadyRunning {
                get {
                    return _txtDownloadProcessAlreadyRunning;
                }
                set {
                    _txtDownloadProcessAlreadyRunning = value;
                    OnPropertyChanged("txtDownloadProcessAlreadyRunning");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Загрузка с этой карты невозможна.".
            /// </summary>
            public string txtOfflineMapDoesNotSupportDownloading {
                get {
                    return _txtOfflineMapDoesNotSupportDownloading;
                }
                set {
                    _txtOfflineMapDoesNotSupportDownloading = value;
                    OnPropertyChanged("txtOfflineMapDoesNotSupportDownloading");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Недопустимый символ {0} в имени {1}".
            /// </summary>
            public string txtIllegalSymbilsInFolderName_VVV {
                get {
                    return _txtIllegalSymbilsInFolderName_VVV;
                }
                set {
                    _txtIllegalSymbilsInFolderName_VVV = value;
                    OnPropertyChanged("txtIllegalSymbilsInFolderName_VVV");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Неверный путь директории кэша.".
            /// </summary>
            public string txtTooLongDirectoryName {
                get {
                    return _txtTooLongDirectoryName;
                }
                set {
                    _txtTooLongDirectoryName = value;
                    OnPropertyChanged("txtTooLongDirectoryName");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Невозможно создать папку {0}".
            /// </summary>
            public string txtCannotCreateDirectory {
                get {
                    return _txtCannotCreateDirectory;
                }
                set {
                    _txtCannotCreateDirectory = value;
                    OnPropertyChanged("txtCannotCreateDirectory");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Не загружено:".
            /// </summary>
            public string txtBulkLoad_Failed {
                get {
                    return _txtBulkLoad_Failed;
                }
                set {
                    _txtBulkLoad_Failed = value;
                    OnPropertyChanged("txtBulkLoad_Failed");
                }
            }

            /// <summary>
            /// Поиск строки локализации "из локального кэша".
            /// </summary>
            public string txtBulkLoad_InLocalCache {
                get {
                    return _txtBulkLoad_InLocalCache;
                }
                set {
                    _txtBulkLoad_InLocalCache = value;
                    OnPropertyChanged("txtBulkLoad_InLocalCache");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Загружено с сервера:".
            /// </summary>
            public string txtBulkLoad_LoadedFromWeb {
                get {
                    return _txtBulkLoad_LoadedFromWeb;
                }
                set {
                    _txtBulkLoad_LoadedFromWeb = value;
                    OnPropertyChanged("txtBulkLoad_LoadedFromWeb");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Загружено уровней:".
            /// </summary>
            public string txtBulkLoad_LoadedLevel {
                get {
                    return _txtBulkLoad_LoadedLevel;
                }
                set {
                    _txtBulkLoad_LoadedLevel = value;
                    OnPropertyChanged("txtBulkLoad_LoadedLevel");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Статус".
            /// </summary>
            public string txtBulkLoad_Status {
                get {
                    return _txtBulkLoad_Status;
                }
                set {
                    _txtBulkLoad_Status = value;
                    OnPropertyChanged("txtBulkLoad_Status");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Всего тайлов к загрузке:".
            /// </summary>
            public string txtBulkLoad_TilesToDownload {
                get {
                    return _txtBulkLoad_TilesToDownload;
                }
                set {
                    _txtBulkLoad_TilesToDownload = value;
                    OnPropertyChanged("txtBulkLoad_TilesToDownload");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Обновлено на сервере:".
            /// </summary>
            public string txtBulkLoad_UpdatedFromWeb {
                get {
                    return _txtBulkLoad_UpdatedFromWeb;
                }
                set {
                    _txtBulkLoad_UpdatedFromWeb = value;
                    OnPropertyChanged("txtBulkLoad_UpdatedFromWeb");
                }
            }

            /// <summary>
            /// Поиск строки локализации "Уровни масштабирования:".
            /// </summary>
            public string txtBulkLoad_ZoomLevel {
                get {
                    return _txtBulkLoad_ZoomLevel;
                }
                set {
                    _txtBulkLoad_ZoomLevel = value;
                    OnPropertyChanged("txtBulkLoad_ZoomLevel");
                }
            }
        }

    }

	// Для работоспособности Bindings в Xaml через локализацию: QuickUse
}
namespace GALVETIX.Map.Wpf.Properties.Bindings {
    /// <summary>
    /// Поиск строки локализации "Отмена".
    /// </summary>
    public class txtCancel : Properties.ResourcesBindingExtension {
        /// <summary>
        /// ResourceKey becomes the binding path on Resources.Instance, so it must equal a
        /// Resources_DO property name. Each class bears its key's own name so XAML can use it
        /// directly as a markup extension.
        /// </summary>
        public txtCancel() {
            ResourceKey = "txtCancel";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Получение тайла:".
    /// </summary>
    public class txtRequestMapTileColon : Properties.ResourcesBindingExtension {
        public txtRequestMapTileColon() {
            ResourceKey = "txtRequestMapTileColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Thunderforest API keys:".
    /// </summary>
    public class txtThunderforestAPIKeysColon : Properties.ResourcesBindingExtension {
        public txtThunderforestAPIKeysColon() {
            ResourceKey = "txtThunderforestAPIKeysColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Baidu API key:".
    /// </summary>
    public class txtBaiduAPIKeysColon : Properties.ResourcesBindingExtension {
        public txtBaiduAPIKeysColon() {
            ResourceKey = "txtBaiduAPIKeysColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Google API keys:".
    /// </summary>
    public class txtGoogleAPIKeysColon : Properties.ResourcesBindingExtension {
        public txtGoogleAPIKeysColon() {
            ResourceKey = "txtGoogleAPIKeysColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Yandex API keys:".
    /// </summary>
    public class txtYandexAPIKeysColon : Properties.ResourcesBindingExtension {
        public txtYandexAPIKeysColon() {
            ResourceKey = "txtYandexAPIKeysColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Bing maps keys:".
    /// </summary>
    public class txtBingMapsKeysColon : Properties.ResourcesBindingExtension {
        public txtBingMapsKeysColon() {
            ResourceKey = "txtBingMapsKeysColon";
        }
    }

    /// <summary>
    /// Поиск строки локализации "дн".
    /// </summary>
    public class txt_days : Properties.ResourcesBindingExtension {
        public txt_days() {
            ResourceKey = "txt_days";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Настройка карт".
    /// </summary>
    public class txtMapConfiguration : Properties.ResourcesBindingExtension {
        public txtMapConfiguration() {
            ResourceKey = "txtMapConfiguration";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Тестирование".
    /// </summary>
    public class txt_Test : Properties.ResourcesBindingExtension {
        public txt_Test() {
            ResourceKey = "txt_Test";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Закрыть".
    /// </summary>
    public class txtBulkLoad_ButtonClose : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ButtonClose() {
            ResourceKey = "txtBulkLoad_ButtonClose";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Запуск".
    /// </summary>
    public class txtBulkLoad_ButtonStart : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ButtonStart() {
            ResourceKey = "txtBulkLoad_ButtonStart";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Остановка".
    /// </summary>
    public class txtBulkLoad_ButtonStop : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ButtonStop() {
            ResourceKey = "txtBulkLoad_ButtonStop";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Устаревшие тайлы:".
    /// </summary>
    public class txtBulkLoad_ExpireTilesDays : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ExpireTilesDays() {
            ResourceKey = "txtBulkLoad_ExpireTilesDays";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Прогресс".
    /// </summary>
    public class txtBulkLoad_Progress : Properties.ResourcesBindingExtension {
        public txtBulkLoad_Progress() {
            ResourceKey = "txtBulkLoad_Progress";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Перезагрузить все тайлы".
    /// </summary>
    public class txtBulkLoad_RedownloadAllTiles : Properties.ResourcesBindingExtension {
        public txtBulkLoad_RedownloadAllTiles() {
            ResourceKey = "txtBulkLoad_RedownloadAllTiles";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Регион".
    /// </summary>
    public class txtBulkLoad_Region : Properties.ResourcesBindingExtension {
        public txtBulkLoad_Region() {
            ResourceKey = "txtBulkLoad_Region";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Получение тайлов карты".
    /// </summary>
    public class txtBulkLoad_ReportText : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ReportText() {
            ResourceKey = "txtBulkLoad_ReportText";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Показать как часть".
    /// </summary>
    public class txtBulkLoad_ShowPreview : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ShowPreview() {
            ResourceKey = "txtBulkLoad_ShowPreview";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Показать прогресс".
    /// </summary>
    public class txtBulkLoad_ShowProgress : Properties.ResourcesBindingExtension {
        public txtBulkLoad_ShowProgress() {
            ResourceKey = "txtBulkLoad_ShowProgress";
        }
    }

    /// <summary>
    /// Поиск строки локализации "остановить".
    /// </summary>
    public class txtBulkLoad_StopDownloading : Properties.ResourcesBindingExtension {
        public txtBulkLoad_StopDownloading() {
            ResourceKey = "txtBulkLoad_StopDownloading";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Кэширование карт".
    /// </summary>
    public class txtBulkLoad_Title : Properties.ResourcesBindingExtension {
        public txtBulkLoad_Title() {
            ResourceKey = "txtBulkLoad_Title";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Масштаб:".
    /// </summary>
    public class txtBulkLoad_Zoom : Properties.ResourcesBindingExtension {
        public txtBulkLoad_Zoom() {
            ResourceKey = "txtBulkLoad_Zoom";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Процесс загрузки уже запущен".
    /// </summary>
    public class txtDownloadProcessAlreadyRunning : Properties.ResourcesBindingExtension {
        public txtDownloadProcessAlreadyRunning() {
            ResourceKey = "txtDownloadProcessAlreadyRunning";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Загрузка с этой карты невозможна.".
    /// </summary>
    public class txtOfflineMapDoesNotSupportDownloading : Properties.ResourcesBindingExtension {
        public txtOfflineMapDoesNotSupportDownloading() {
            ResourceKey = "txtOfflineMapDoesNotSupportDownloading";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Недопустимый символ {0} в имени {1}".
    /// </summary>
    public class txtIllegalSymbilsInFolderName_VVV : Properties.ResourcesBindingExtension {
        public txtIllegalSymbilsInFolderName_VVV() {
            ResourceKey = "txtIllegalSymbilsInFolderName_VVV";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Неверный путь директории кэша.".
    /// </summary>
    public class txtTooLongDirectoryName : Properties.ResourcesBindingExtension {
        public txtTooLongDirectoryName() {
            ResourceKey = "txtTooLongDirectoryName";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Невозможно создать папку {0}".
    /// </summary>
    public class txtCannotCreateDirectory : Properties.ResourcesBindingExtension {
        public txtCannotCreateDirectory() {
            ResourceKey = "txtCannotCreateDirectory";
        }
    }

    /// <summary>
    /// Поиск строки локализации "Не загружено:".
    /// </summary>
    public class txtBulkLoad_Failed : Properties.ResourcesBindingExtension {
        public txtBulkLoad_Failed() {
            ResourceKey = "txtBulkLoad_Failed";
        }
    }
}
