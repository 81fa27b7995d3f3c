using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Ergonomic.Menu
{
    /// <summary>
    /// The radio's custom menu; Header is its root entry, ItemForReplace the radio's own menu entry
    /// it takes the place of, IsEnabled whether it is in use. The rule helpers read it to find the
    /// scenarios its entries start or stop; 017's custom menu page edits it. No file gives how it
    /// renders into the event logic, so it renders nothing into the configuration.
    /// </summary>
    public class SwiftElMenuCoreModule : SwiftElConfigurationModule
    {
        public const string CustomMenu = nameof(CustomMenu);

        private bool m_isEnabled;
        private MototrboMenuIds m_itemForReplace = MototrboMenuIds.Zone;

        public override string TypeName => CustomMenu;

        public SwiftElMenuItemModule Header { get; set; } = new SwiftElMenuItemModule();

        [XmlAttribute]
        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set { m_isEnabled = value; OnPropertyChanged(nameof(IsEnabled)); }
        }

        [XmlAttribute]
        public MototrboMenuIds ItemForReplace
        {
            get { return m_itemForReplace; }
            set { m_itemForReplace = value; OnPropertyChanged(nameof(ItemForReplace)); }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}
