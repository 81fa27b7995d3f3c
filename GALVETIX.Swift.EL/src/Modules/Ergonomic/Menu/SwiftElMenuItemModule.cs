using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Modules.Ergonomic.Menu
{
    /// <summary>
    /// An entry of the radio's custom menu: a submenu of Items shown by its Text and Icon, or an
    /// entry that starts (StartModule) or stops the user scenario named by ModuleName (its strong
    /// name).
    /// </summary>
    public class SwiftElMenuItemModule
    {
        public string ModuleName { get; set; }

        public bool StartModule { get; set; }

        public string Text { get; set; }

        [XmlAttribute]
        public MototrboMenuIcons Icon { get; set; }

        public ObservableCollection<SwiftElMenuItemModule> Items { get; } = new ObservableCollection<SwiftElMenuItemModule>();
    }
}
