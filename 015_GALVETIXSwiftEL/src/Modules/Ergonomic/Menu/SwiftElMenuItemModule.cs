using System.Collections.ObjectModel;

namespace GALVETIX.Swift.EL.Modules.Ergonomic.Menu
{
    /// <summary>
    /// An entry of the radio's custom menu: a submenu of Items, or an entry that starts
    /// (StartModule) or stops the user scenario named by ModuleName (its strong name).
    /// </summary>
    public class SwiftElMenuItemModule
    {
        public string ModuleName { get; set; }

        public bool StartModule { get; set; }

        public ObservableCollection<SwiftElMenuItemModule> Items { get; } = new ObservableCollection<SwiftElMenuItemModule>();
    }
}
