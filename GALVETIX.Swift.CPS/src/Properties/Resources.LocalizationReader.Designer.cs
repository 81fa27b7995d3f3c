namespace GALVETIX.Swift.CPS.Properties {
    using GALVETIX.Localization;
    
    public partial class Resources {
        #region Reader
        internal class LocalizationReader {
            internal LocalizationReader() {
#if DEBUG
                LocalizationStorage.SetLocalization("Settings\\lang.en.lxml");
#else
                LocalizationStorage.SetLocalization("Settings\\lang.en.lxml");
#endif
            }
            internal void ChangeLocalizationSourceFile(string localizationFileName) {
                LocalizationStorage.SetLocalization(localizationFileName);
            }
            internal string GetLocalizationString(string resourceName) {
                return LocalizationStorage.GetLocalizedString(resourceName);
            }
        }
        private class RM : System.Resources.ResourceManager {
            public LocalizationReader Reader { get; private set; }
            public RM(Resources.LocalizationReader reader) : base("GALVETIX.Swift.CPS.Properties.Resources", typeof(Resources).Assembly) {
                Reader = reader;
            }
            public override object GetObject(string name, System.Globalization.CultureInfo culture) {
                if (Reader == null) {
                    return base.GetObject(name, culture);
                }
                var result = Reader.GetLocalizationString("GALVETIX.Swift.CPS.Properties.Resources." + name);
                if (result == null) {
                    return base.GetObject(name, culture);
                }
                return result;
            }
            public override string GetString(string name, System.Globalization.CultureInfo culture) {
                if (Reader == null) {
                    return base.GetString(name, culture);
                }
                var result = Reader.GetLocalizationString("GALVETIX.Swift.CPS.Properties.Resources." + name);
                if (result == null) {
                    result = base.GetString(name, culture);
                }
                if (result == null) {
                    return "??? ?? ????";
                }
                return result;
            }
        }
        #endregion
    }
}
