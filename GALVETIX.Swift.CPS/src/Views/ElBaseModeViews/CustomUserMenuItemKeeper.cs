using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.Rule;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// What a node of the custom menu tree (CustomUserMenuControl) stands for: its menu entry, the
    /// entry above it and its place there, the tree item and header that show it, and the event
    /// logic the menu belongs to. An entry that names a scenario is a leaf.
    /// </summary>
    public class CustomUserMenuItemKeeper
    {
        public CustomUserMenuItemKeeper(SwiftElConfiguration configuration)
        {
            Configuration = configuration;
        }

        public SwiftElConfiguration Configuration { get; private set; }

        /// <summary>True for the menu's root entry (the module's Header).</summary>
        public bool IsRoot { get; set; }

        /// <summary>True when the entry starts or stops a scenario.</summary>
        public bool IsScenario
        {
            get { return MenuItem != null && RuleHelper.IsScenarioMenuItem(MenuItem); }
        }

        public SwiftElMenuItemModule MenuItem { get; set; }

        /// <summary>The entry that holds this one; null for the root.</summary>
        public SwiftElMenuItemModule ParentMenuItem { get; set; }

        public CustomUserMenuItemKeeper ParentData { get; set; }

        /// <summary>The place of the entry among its parent's items when the tree was built.</summary>
        public int ItemIndex { get; set; }

        public TreeViewItemCustom TreeViewItm { get; set; }

        public CustomUserMenuControl CustomUserMenuCntrl { get; set; }

        public CustomMenuItemHeaderControl HeaderControl { get; set; }
    }
}
