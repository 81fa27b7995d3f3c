using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Modules.Ergonomic.Menu
{
    /// <summary>
    /// The radio's custom menu; Header is its root entry. The rule helpers read it to find the
    /// scenarios its entries start or stop. Its only creator is 017's custom menu editor, which
    /// is not in the build yet; until then the module renders nothing into the configuration.
    /// </summary>
    public class SwiftElMenuCoreModule : SwiftElConfigurationModule
    {
        public const string CustomMenu = nameof(CustomMenu);

        public override string TypeName => CustomMenu;

        public SwiftElMenuItemModule Header { get; set; }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration configuration)
        {
            return configuration;
        }
    }
}
