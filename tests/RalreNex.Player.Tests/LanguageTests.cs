using System.ComponentModel;
using System.Globalization;
using RalreNex.Player.Properties;
using Xunit;

namespace RalreNex.Player.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// What App does with "-LangLCID:1049": Resources.Culture = new CultureInfo(1049). The
        /// texts come from Settings\lang.ru.lxml, and the bound texts are told; a language without
        /// a file falls back to the embedded English.
        /// </summary>
        [Fact]
        public void The_language_id_chooses_the_language_file()
        {
            string changed = null;
            ((INotifyPropertyChanged)Resources.Instance).PropertyChanged += (sender, e) => changed = e.PropertyName;
            try
            {
                Resources.Culture = new CultureInfo(1049);
                Assert.Equal("Проигрыватель RalreNex", Resources.txtMainWinTitle);
                Assert.Equal("Отмена", Resources.Instance.txtCancel);
                Assert.Equal(string.Empty, changed);
                Assert.Contains(Resources.GetInstalledCultures(), c => c.Name == "ru");

                Resources.Culture = new CultureInfo(1031);
                Assert.Equal("RalreNex Player", Resources.txtMainWinTitle);
            }
            finally
            {
                Resources.Culture = new CultureInfo("en");
            }
        }
    }
}
