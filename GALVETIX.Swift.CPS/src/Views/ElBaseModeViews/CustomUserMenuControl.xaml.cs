/*
 * Provides a WPF editor for a configuration's custom user menu, a tree of SwiftElMenuItemModule
 * items under Module.Header, with a checkbox that enables or disables the menu module. On Loaded
 * the control picks a module, copies its state into the checkbox and replace-item selection while
 * m_loading suppresses change handlers, and then bumps the refresh counters. Add, edit, delete,
 * move and cut/copy/paste handlers change the menu item model directly, then call RefreshTree,
 * RefreshBtn and ScrollTo to reselect an item. Each TreeViewItem's Tag holds a
 * CustomUserMenuItemKeeper that links the visual item to its menu item, parent and index, and
 * every lookup from model to tree goes through it. The total item count is capped by
 * LIMIT_MENU_ITEMS.
 */
using static GALVETIX.Common.Base;
using GALVETIX.Common.Enums;
using GALVETIX.Common.Helpers;
using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Modules;
using GALVETIX.Swift.EL.Modules.Ergonomic.Menu;
using GALVETIX.Swift.EL.Modules.UserModule;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.CPS.Properties;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.InformationWindow;
using GALVETIX.Swift.WpfControls.Rule;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// Логика взаимодействия для CustomUserMenuControl.xaml
    /// </summary>
    public partial class CustomUserMenuControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Upper bound on the total item count that RuleHelper.CountMenuItems reports for the
        /// configuration; AllowAddItem and copyRecord compare against it, so 30 existing items plus
        /// a 3-item paste gives 33 and is refused.
        /// </summary>
        public const int LIMIT_MENU_ITEMS = 32;

        /// <summary>
        /// Configuration being edited; it is null only when the parameterless constructor is used,
        /// and in that case Loaded disables the checkbox.
        /// </summary>
        private SwiftElConfiguration m_configuration;
        /// <summary>
        /// Tab view that holds ModuleCustomMenuLastSave, which stores a module when it is unchecked
        /// and supplies it on a later Loaded.
        /// </summary>
        private ConfigurationTabView m_tabView;
        /// <summary>
        /// Backing fields for RefreshBtnCounter and RefreshCounter; their values mean nothing
        /// beyond the fact that they change, and each change raises PropertyChanged.
        /// </summary>
        private int m_refreshBtnCounter;
        private int m_refreshCounter;

        /// <summary>
        /// Only wires the Loaded handler. The selection handler is attached by the configuration
        /// constructor, so a control built this way does not refresh buttons when the selection
        /// changes.
        /// </summary>
        public CustomUserMenuControl()
        {
            InitializeComponent();
            Loaded += ModbusSettingsControl_Loaded;
        }

        /// <summary>
        /// Stores the configuration and tab view that Loaded reads, and re-evaluates button state
        /// whenever the tree selection changes.
        /// </summary>
        public CustomUserMenuControl(SwiftElConfiguration configuration, ConfigurationTabView tabView)
            : this()
        {
            m_configuration = configuration;
            m_tabView = tabView;

            TreeMenu.SelectedItemChanged += TreeMenu_SelectedItemChanged;
        }

        #region Loaded

        /// <summary>
        /// True while Loaded copies module state into the UI and while the checkbox is reset in
        /// code; the checkbox handlers and SetModuleItemForReplace do nothing while it is set.
        /// Starting as true keeps events raised before the first Loaded from touching a module.
        /// </summary>
        private bool m_loading = true;

        /// <summary>
        /// Runs on every Loaded event, so the module is looked up again each time rather than only
        /// once.
        /// </summary>
        private void ModbusSettingsControl_Loaded(object sender, RoutedEventArgs e)
        {
            m_loading = true;

            // Reset to Zone first; with m_loading set this does not write to any module, and Zone
            // is the value that remains when there is no configuration.
            ItemForReplace = MototrboMenuIds.Zone;

            if (m_configuration == null)
            {
                isEnabledBox.IsEnabled = false;
                isEnabledBox.IsChecked = false;
                Module = null;
            }
            else
            {
                // The module is chosen in this order: the first SwiftElMenuCoreModule in the
                // configuration, else the tab view's last saved module, else a new one. A module
                // from the last two sources is not in configuration.Modules until
                // isEnabledBox_Checked adds it.
                Module = getModule();
                if (Module == null)
                {
                    if (m_tabView.ModuleCustomMenuLastSave != null)
                        Module = m_tabView.ModuleCustomMenuLastSave;
                    else
                        Module = new SwiftElMenuCoreModule();
                }

                isEnabledBox.IsEnabled = true;
                // If setting IsChecked raises the checkbox events, m_loading makes the handlers
                // return at once, so no scenario prompt appears during load.
                isEnabledBox.IsChecked = Module.IsEnabled;
                ItemForReplace = Module.ItemForReplace;
            }

            // Cleared before the refresh calls so that later user changes reach the module.
            m_loading = false;

            RefreshTree();
            RefreshBtn();
            // IsActive is derived from the checkbox and has no setter, so its change is announced
            // by name.
            onPropertyChanged("IsActive");

            if (IsActive)
                TreeMenu.Focus();

            // Scrolls only when the header has text, which prepareTreeDataSource also treats as a
            // reason to show a root item.
            if (IsActive && Module != null && !string.IsNullOrEmpty(Module.Header.Text))
                ScrollTo(Module.Header);
        }

        #region ItemForReplace

        /// <summary>
        /// The change callback passes each new value on to the module through
        /// SetModuleItemForReplace.
        /// </summary>
        public static readonly DependencyProperty ItemForReplaceProperty = DependencyProperty.Register("ItemForReplace", typeof(MototrboMenuIds), typeof(CustomUserMenuControl),
            new UIPropertyMetadata(new PropertyChangedCallback(ItemForReplaceChanged)));

        private static void ItemForReplaceChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            CustomUserMenuControl window = o as CustomUserMenuControl;
            if (window != null && e.NewValue is MototrboMenuIds)
            {
                window.SetModuleItemForReplace((MototrboMenuIds)e.NewValue);
            }
        }

        /// <summary>
        /// Writes the property's current value, which already equals the new value when this is
        /// called from the change callback. It is skipped when there is no module, and while
        /// loading, so the load-time reset to Zone does not overwrite the module's stored choice.
        /// </summary>
        public void SetModuleItemForReplace(MototrboMenuIds itemForReplace)
        {
            if (Module != null && !m_loading)
                Module.ItemForReplace = ItemForReplace;
        }

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Reads the checkbox rather than Module.IsEnabled; the handlers announce its change
        /// explicitly because nothing else raises PropertyChanged for it.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return isEnabledBox.IsChecked.Value;
            }
        }
        public static readonly DependencyProperty ModuleProperty = DependencyProperty.Register("Module", typeof(SwiftElMenuCoreModule), typeof(CustomUserMenuControl));
        public SwiftElMenuCoreModule Module
        {
            get { return (SwiftElMenuCoreModule)GetValue(ModuleProperty); }
            // PropertyChanged is raised only when this wrapper is used; a binding that writes the
            // dependency property directly bypasses this setter.
            set 
            { 
                SetValue(ModuleProperty, value);
                onPropertyChanged("Module");
            }
        }

        /// <summary>
        /// Builds a new list on every read, holding the three values the user may choose as
        /// ItemForReplace.
        /// </summary>
        public List<MototrboMenuIds> AvailableItemsForReplace
        {
            get
            {
                return new List<MototrboMenuIds>()
                {
                    MototrboMenuIds.Zone,
                    MototrboMenuIds.Contacts,
                    MototrboMenuIds.Scan
                };
            }
        }

        public MototrboMenuIds ItemForReplace
        {
            get { return (MototrboMenuIds)GetValue(ItemForReplaceProperty); }
            set
            {
                // The equality check avoids a redundant SetValue and PropertyChanged when the
                // value has not changed.
                if ((MototrboMenuIds)GetValue(ItemForReplaceProperty) != value)
                {
                    SetValue(ItemForReplaceProperty, value);
                    onPropertyChanged("ItemForReplace");
                }
            }
        }

        /// <summary>
        /// Keeper stored in the Tag of the selected tree item. It is null when nothing is selected,
        /// when the selection is not a TreeViewItem, or when its Tag holds something else.
        /// </summary>
        public CustomUserMenuItemKeeper CurrentItemData
        {
            get
            {
                return (TreeMenu?.SelectedItem as TreeViewItem)?.Tag as CustomUserMenuItemKeeper;
            }
        }
        public int RefreshCounter
        {
            get { return m_refreshCounter; }
            set
            {
                m_refreshCounter = value;
                onPropertyChanged("RefreshCounter");
            }
        }

        public int RefreshBtnCounter
        {
            get { return m_refreshBtnCounter; }
            set
            {
                m_refreshBtnCounter = value;
                onPropertyChanged("RefreshBtnCounter");
            }
        }
        #endregion

        #region Refresh

        /// <summary>
        /// Only increments RefreshCounter; the resulting PropertyChanged is the signal to anything
        /// bound to it, and this method builds no tree itself.
        /// </summary>
        public void RefreshTree()
        {
            RefreshCounter++;
        }

        /// <summary>
        /// Raises RefreshBtnCounter from a thread-pool worker after about 50 ms and marshals the
        /// increment back with BeginInvoke, so it runs on the UI thread after the current event
        /// handler has returned. Exceptions inside the worker are caught, so none reach the thread
        /// pool.
        /// </summary>
        public void RefreshBtn()
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    Thread.Sleep(50);
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                    {
                        RefreshBtnCounter++;
                    }));
                }
                catch { }
            });
        }

        /// <summary>
        /// Adding is allowed only when the menu is enabled and under the limit. Beyond that, either
        /// nothing is selected and the tree's ItemsSource is an empty ObservableCollection (the
        /// first item becomes the header), or the selected item is not a scenario. A null or
        /// differently typed ItemsSource yields false.
        /// </summary>
        public bool GetButtonIsEnableAddMenuItem()
        {
            if (!isEnabledBox.IsChecked.Value)
                return false;
            if (!AllowAddItem())
                return false;

            bool result = false;
            TreeViewItem fatherItem = TreeMenu?.SelectedItem as TreeViewItem;

            if (fatherItem == null)
            {
                ObservableCollection<TreeViewItemCustom> fatherItems = TreeMenu?.ItemsSource as ObservableCollection<TreeViewItemCustom>;
                if (fatherItems != null && fatherItems.Count < 1)
                    result = true;
            }
            else
            {
                CustomUserMenuItemKeeper parentData = fatherItem.Tag as CustomUserMenuItemKeeper;
                if (parentData != null && !parentData.IsScenario)
                    result = true;
            }

            return result;
        }
        /// <summary>
        /// Counts the whole configuration, so all menu levels share one limit: at 31 items one more
        /// can be added, at 32 adding is blocked.
        /// </summary>
        public bool AllowAddItem()
        {
            return RuleHelper.CountMenuItems(m_configuration) < LIMIT_MENU_ITEMS;
        }

        #endregion

        #region MenuItems

        /// <summary>
        /// Builds the top-level collection for the tree, with at most one root item for
        /// Module.Header; addSubItems attaches all of its descendants.
        /// </summary>
        public ObservableCollection<TreeViewItemCustom> prepareTreeDataSource()
        {
            ObservableCollection<TreeViewItemCustom> dataSource = new ObservableCollection<TreeViewItemCustom>();

            using (CursorWait cw = new CursorWait())
            {
                // An empty Invoke at Background priority makes the dispatcher first run work
                // queued at higher priorities, so the wait cursor can appear before the tree is
                // built.
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Background, new Action(() => { }));

                if (Module.Header != null)
                {
                    // A header that is not a scenario and has no text and no children gives an
                    // empty collection, which is the state the add handlers treat as having no
                    // root.
                    if (RuleHelper.IsScenarioMenuItem(Module.Header)
                        || !string.IsNullOrWhiteSpace(Module.Header.Text)
                        || Module.Header.Items.Count > 0)
                    {
                        TreeViewItemCustom rootItem = new TreeViewItemCustom();
                        CustomMenuItemHeaderControl rootItemTitleHeader = new CustomMenuItemHeaderControl();
                        rootItem.Header = rootItemTitleHeader;
                        CustomUserMenuItemKeeper treeItemData = new CustomUserMenuItemKeeper(m_configuration);
                        treeItemData.IsRoot = true;
                        treeItemData.TreeViewItm = rootItem;
                        treeItemData.CustomUserMenuCntrl = this;
                        treeItemData.MenuItem = Module.Header;
                        treeItemData.HeaderControl = rootItemTitleHeader;
                        rootItemTitleHeader.Data = treeItemData;
                        rootItem.Tag = treeItemData;

                        dataSource.Add(rootItem);

                        // A scenario root is shown as a leaf, and its child items are not added.
                        if (!treeItemData.IsScenario)
                            addSubItems(this, rootItem, treeItemData, Module.Header, treeItemData);
                    }
                }
            }

            return dataSource;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name when a handler is attached; with none
        /// attached the call does nothing.
        /// </summary>
        protected void onPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// Recursively mirrors parentItem.Items into child tree items, depth first, giving each
        /// keeper its index in the parent list, the parent menu item and the parent keeper. Items
        /// without children keep a null ItemsSource, which ends the recursion in
        /// procItemGetPlainList, and every item that has children is expanded.
        /// </summary>
        private void addSubItems(CustomUserMenuControl mainControl, TreeViewItemCustom currentTreeViewItem, CustomUserMenuItemKeeper currentDataKeeper, SwiftElMenuItemModule parentItem, CustomUserMenuItemKeeper parentData)
        {
            if (parentItem == null || parentItem.Items == null || parentItem.Items.Count < 1)
                return;

            ObservableCollection<TreeViewItemCustom> innerDataCollection = new ObservableCollection<TreeViewItemCustom>();
            int itemIndex = -1;
            foreach (SwiftElMenuItemModule item in parentItem.Items)
            {
                itemIndex++;
                TreeViewItemCustom subTreeItem = new TreeViewItemCustom();
                CustomMenuItemHeaderControl innerMenuItemTitleHeader = new CustomMenuItemHeaderControl();
                subTreeItem.Header = innerMenuItemTitleHeader;
                CustomUserMenuItemKeeper treeItemData = new CustomUserMenuItemKeeper(m_configuration);
                // ItemIndex is the position in parentItem.Items at build time; move, delete and
                // paste rely on it, so it holds only until the model changes and the tree is
                // rebuilt.
                treeItemData.ItemIndex = itemIndex;
                treeItemData.TreeViewItm = subTreeItem;
                treeItemData.CustomUserMenuCntrl = mainControl;
                treeItemData.MenuItem = item;
                treeItemData.HeaderControl = innerMenuItemTitleHeader;
                treeItemData.ParentMenuItem = parentItem;
                treeItemData.ParentData = parentData;
                innerMenuItemTitleHeader.Data = treeItemData;
                subTreeItem.Tag = treeItemData;

                // Assigned on every pass, but always with the same collection object, so all of
                // this item's children collect in it.
                currentTreeViewItem.ItemsSource = innerDataCollection;
                innerDataCollection.Add(subTreeItem);
                currentTreeViewItem.IsExpanded = true;
                addSubItems(mainControl, subTreeItem, treeItemData, item, treeItemData);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Button enabled states depend on the selection, so each change schedules a button
        /// refresh.
        /// </summary>
        private void TreeMenu_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            RefreshBtn();
        }
        #endregion

        #region Module
        /// <summary>
        /// Returns the first SwiftElMenuCoreModule in configuration.Modules, or null when there is
        /// none or no configuration.
        /// </summary>
        private SwiftElMenuCoreModule getModule()
        {
            if (m_configuration != null)
                foreach (var item in m_configuration.Modules)
                {
                    SwiftElMenuCoreModule module = item as SwiftElMenuCoreModule;
                    if (module != null)
                        return module;
                }
            return null;
        }

        /// <summary>
        /// When the user checks the box and allowCheckOnModule agrees, the module is added to the
        /// configuration if absent and marked enabled. If the user declines, the box is unchecked
        /// again with m_loading set, so isEnabledBox_Unchecked returns at once and does not store
        /// the module as the last save.
        /// </summary>
        private void isEnabledBox_Checked(object sender, RoutedEventArgs e)
        {
            if (!m_loading)
            {
                if (allowCheckOnModule())
                {
                    if (!m_configuration.Modules.Contains(Module))
                        m_configuration.Modules.Add(Module);

                    Module.IsEnabled = true;
                }
                else
                {
                    // Any exception while reverting is discarded, and finally always clears
                    // m_loading so later clicks are handled.
                    try
                    {
                        m_loading = true;
                        isEnabledBox.IsChecked = false;
                        Module.IsEnabled = false;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        m_loading = false;
                    }
                }

                onPropertyChanged("IsActive");
                RefreshTree();
                RefreshBtn();
            }
        }

        /// <summary>
        /// The module stays in configuration.Modules and is only marked disabled. It is also stored
        /// on the tab view as ModuleCustomMenuLastSave, which Loaded uses when the configuration
        /// holds no menu module.
        /// </summary>
        private void isEnabledBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!m_loading)
            {
                if (Module != null)
                {
                    m_tabView.ModuleCustomMenuLastSave = Module;
                    Module.IsEnabled = false;
                }

                onPropertyChanged("IsActive");
                RefreshTree();
                RefreshBtn();
            }
        }
        #endregion

        #region Check
        /// <summary>
        /// Returns true when no scenario referenced by the tree is disabled. Otherwise it asks the
        /// user, listing the disabled scenarios: on Yes every listed module is enabled and it
        /// returns true, and on No it returns false and leaves them as they are.
        /// </summary>
        private bool allowCheckOnModule()
        {
            List<SwiftElUserModule> disabledModules = findDisabledScenarios();
            if (disabledModules.Count > 0)
            {
                string message = string.Empty;

                // For one module, a format string receives the name in two places; for several,
                // the message has a heading, one line per name prefixed by the separator string,
                // and a closing question.
                if (disabledModules.Count == 1)
                {
                    var disabledModule = disabledModules[0];
                    message = string.Format(Properties.Resources.txtEnbleScenarioNNNforEnableMenuQuestionNNN, disabledModule.Name, disabledModule.Name);
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(" ");
                    sb.Append((char)9679);
                    sb.Append(" ");
                    string point = sb.ToString();
                    sb.Clear();

                    sb.AppendLine(Properties.Resources.txtDisabledScenarioFoundColon);
                    sb.AppendLine();
                    foreach (var item in disabledModules)
                    {
                        sb.Append(point);
                        sb.AppendLine(item.Name);
                    }
                    sb.AppendLine(Properties.Resources.txtDoYouWantEnableTheseScenariosForEnableMenuQuestion);

                    message = sb.ToString();
                }

                var mlBox = MessageBox.ShowMessage(message, Properties.Resources.txtEnableModuleCustomMenuTitle, EnumMsgIcons.Question, EnumMessageDialogMode.Modal, EnumMsgBtns.YesNo, this);
                if (mlBox.Result.Value)
                {
                    foreach (var item in disabledModules)
                    {
                        item.IsEnabled = true;
                    }
                    return true;
                }
                else
                    return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Walks the items currently in the tree, looks up each scenario item's module by
        /// ModuleName through RuleHelper.FindScenarioModule, and collects those that are not
        /// enabled.
        /// </summary>
        private List<SwiftElUserModule> findDisabledScenarios()
        {
            List<SwiftElUserModule> disabledModules = new List<SwiftElUserModule>();

            foreach (var item in getPlainListTreeView())
            {
                CustomUserMenuItemKeeper data = item.Tag as CustomUserMenuItemKeeper;
                if (data != null && data.IsScenario)
                {
                    SwiftElUserModule module = RuleHelper.FindScenarioModule(data.Configuration, data.MenuItem.ModuleName);
                    if (!module.IsEnabled)
                        disabledModules.Add(module);
                }
            }

            return disabledModules;
        }
        #endregion

        #region Add
        /// <summary>
        /// Checks the limit first and shows a warning instead of opening the editor. With nothing
        /// selected and no root, the edited item becomes Module.Header only when the dialog is
        /// confirmed. With a non-scenario item selected, the new item is appended to its children
        /// before the dialog and removed again on cancel. The previously selected item is scrolled
        /// to if there was one, otherwise the new item.
        /// </summary>
        private void btnAddMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (!AllowAddItem())
            {
                MessageBox.ShowMessage(Properties.Resources.txtLimitMenuItemsExceeded, null, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                return;
            }

            TreeViewItem fatherItem = TreeMenu.SelectedItem as TreeViewItem;
            // Captured before the dialog so that the selection returns to where the user was once
            // the tree refreshes.
            SwiftElMenuItemModule itemForScroll = CurrentItemData?.MenuItem;

            // With nothing selected but a root already present, neither branch adds anything and
            // only the refresh runs.
            if (fatherItem == null)
            {
                ObservableCollection<TreeViewItemCustom> fatherItems = TreeMenu.ItemsSource as ObservableCollection<TreeViewItemCustom>;
                if (fatherItems == null || fatherItems.Count < 1)
                {
                    SwiftElMenuItemModule item = new SwiftElMenuItemModule();
                    CustomUserMenuItemEditor ed = new CustomUserMenuItemEditor(m_configuration, item, CustomUserMenuAddMode.Any);
                    Extensions.ShowDialogNoResize(ed, this, Properties.Resources.txtAddMenuItemTitle);
                    if (ed.DialogResult)
                    {
                        Module.Header = item;
                        if (itemForScroll == null)
                            itemForScroll = item;
                    }
                }
            }
            else
            {
                CustomUserMenuItemKeeper parentData = fatherItem.Tag as CustomUserMenuItemKeeper;
                if (parentData != null)
                {
                    // Scenario items receive no children, matching GetButtonIsEnableAddMenuItem.
                    if (parentData.IsScenario)
                        return;

                    SwiftElMenuItemModule item = new SwiftElMenuItemModule();
                    parentData.MenuItem.Items.Add(item);
                    CustomUserMenuItemEditor ed = new CustomUserMenuItemEditor(m_configuration, item, CustomUserMenuAddMode.Any);
                    Extensions.ShowDialogNoResize(ed, this, Properties.Resources.txtAddMenuItemTitle);
                    if (ed.DialogResult)
                    {
                        if (itemForScroll == null)
                            itemForScroll = item;
                    }
                    else
                        parentData.MenuItem.Items.Remove(item);
                }
            }

            RefreshTree();
            RefreshBtn();
            ScrollTo(itemForScroll);
        }

        /// <summary>
        /// Follows the same flow as btnAddMenuItem_Click, with the editor restricted to
        /// CustomUserMenuAddMode.OnlyScenario.
        /// </summary>
        private void btnAddScenarioItem_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem fatherItem = TreeMenu.SelectedItem as TreeViewItem;
            SwiftElMenuItemModule itemForScroll = CurrentItemData?.MenuItem;

            if (fatherItem == null)
            {
                ObservableCollection<TreeViewItemCustom> fatherItems = TreeMenu.ItemsSource as ObservableCollection<TreeViewItemCustom>;
                if (fatherItems == null || fatherItems.Count < 1)
                {
                    SwiftElMenuItemModule item = new SwiftElMenuItemModule();
                    CustomUserMenuItemEditor ed = new CustomUserMenuItemEditor(m_configuration, item, CustomUserMenuAddMode.OnlyScenario);
                    ed.ShowDialogNoResize(this, Properties.Resources.txtAddScenarioActionTitle);
                    if (ed.DialogResult)
                    {
                        Module.Header = item;
                        if (itemForScroll == null)
                            itemForScroll = item;
                    }
                }
            }
            else
            {
                CustomUserMenuItemKeeper parentData = fatherItem.Tag as CustomUserMenuItemKeeper;
                if (parentData != null)
                {
                    if (parentData.IsScenario)
                        return;

                    SwiftElMenuItemModule item = new SwiftElMenuItemModule();
                    parentData.MenuItem.Items.Add(item);
                    CustomUserMenuItemEditor ed = new CustomUserMenuItemEditor(m_configuration, item, CustomUserMenuAddMode.OnlyScenario);
                    Extensions.ShowDialogNoResize(ed, this, Properties.Resources.txtAddScenarioActionTitle);
                    if (ed.DialogResult)
                    {
                        if (itemForScroll == null)
                            itemForScroll = item;
                    }
                    else
                        parentData.MenuItem.Items.Remove(item);
                }
            }

            RefreshTree();
            RefreshBtn();
            ScrollTo(itemForScroll);
        }

        #endregion

        #region Edit

        private void btnEditItem_Click(object sender, RoutedEventArgs e)
        {
            EditRecord();
        }

        /// <summary>
        /// Items that are scenarios or have no children open the full editor; items with children
        /// open CustomUserMenuItemEditorShort. Afterwards only the item's header control is
        /// refreshed, and the tree is not rebuilt.
        /// </summary>
        public void EditRecord()
        {
            TreeViewItem fatherItem = TreeMenu?.SelectedItem as TreeViewItem;

            if (fatherItem != null)
            {
                CustomUserMenuItemKeeper parentData = fatherItem.Tag as CustomUserMenuItemKeeper;
                if (parentData != null)
                {
                    if (parentData.IsScenario || parentData.MenuItem.Items == null || parentData.MenuItem.Items.Count < 1)
                        new CustomUserMenuItemEditor(m_configuration, parentData.MenuItem, CustomUserMenuAddMode.Any).ShowDialogNoResize(this, Properties.Resources.txtEditMenuItemTitle);
                    else
                        new CustomUserMenuItemEditorShort(m_configuration, parentData.MenuItem).ShowDialogNoResize(this, Properties.Resources.txtEditMenuItemTitle);
                    parentData.HeaderControl.Refresh();
                    RefreshBtn();
                }
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Deleting the root replaces the header with a new empty item rather than removing it.
        /// Otherwise the item is removed from its parent and the selection moves to the item now at
        /// the same index, to the last sibling if the deleted item was last, or to the parent when
        /// no siblings remain. For example, with A, B, C and C deleted, the count is 2 and index 2
        /// is out of range, so B is selected.
        /// </summary>
        private void btnDeleteItem_Click(object sender, RoutedEventArgs e)
        {
            TreeViewItem fatherItem = TreeMenu?.SelectedItem as TreeViewItem;

            if (fatherItem != null)
            {
                CustomUserMenuItemKeeper parentData = fatherItem.Tag as CustomUserMenuItemKeeper;
                if (parentData != null)
                {
                    if (parentData.IsRoot)
                    {
                        Module.Header = new SwiftElMenuItemModule();
                        RefreshTree();
                        return;
                    }
                    else if (parentData.ParentMenuItem != null && parentData.MenuItem != null)
                    {
                        SwiftElMenuItemModule itemForScroll = null;

                        int prevItemIndex = parentData.ItemIndex;
                        // ItemIndex is read before the removal because the list shifts afterwards.
                        parentData.ParentMenuItem.Items.Remove(parentData.MenuItem);

                        int to = parentData.ParentMenuItem.Items.Count;
                        if (prevItemIndex >= to && to > 0)
                            itemForScroll = parentData.ParentMenuItem.Items[to - 1];
                        else if (to > 0)
                            itemForScroll = parentData.ParentMenuItem.Items[prevItemIndex];
                        else
                            itemForScroll = parentData.ParentMenuItem;
                        RefreshTree();
                        ScrollTo(itemForScroll);
                    }
                }
            }
        }
        #endregion

        #region MoveItems
        /// <summary>
        /// Moves the selected item one place later in its parent list. The last item (ItemIndex
        /// equal to Count - 1) and the root, which has no parent, stay where they are. The same
        /// menu item object is reselected after the rebuild.
        /// </summary>
        private void DownBtn_Click(object sender, RoutedEventArgs e)
        {
            CustomUserMenuItemKeeper data = CurrentItemData;
            if (data != null)
            {
                if (data.ParentMenuItem != null && data.ItemIndex < data.ParentMenuItem.Items.Count - 1)
                {
                    data.ParentMenuItem.Items.Move(data.ItemIndex, data.ItemIndex + 1);
                    RefreshTree();
                    RefreshBtn();
                    ScrollTo(data.MenuItem);
                }
            }
        }
        /// <summary>
        /// Mirrors DownBtn_Click: the item at index 0 cannot move up.
        /// </summary>
        private void UpBtn_Click(object sender, RoutedEventArgs e)
        {
            CustomUserMenuItemKeeper data = CurrentItemData;
            if (data != null)
            {
                if (data.ItemIndex > 0 && data.ParentMenuItem != null)
                {
                    data.ParentMenuItem.Items.Move(data.ItemIndex, data.ItemIndex - 1);
                    RefreshTree();
                    RefreshBtn();
                    ScrollTo(data.MenuItem);
                }
            }
        }
        #endregion

        #region Info
        /// <summary>
        /// Time the hint was last shown; starting at DateTime.MinValue lets the first click show
        /// it.
        /// </summary>
        private DateTime m_endInfoDate = DateTime.MinValue;
        private void infoBtn_Click(object sender, RoutedEventArgs e)
        {
            // Clicks within 500 ms of the last shown hint, as judged by DateHelper.TimeExpired,
            // are ignored.
            if (DateHelper.TimeExpired(m_endInfoDate, 500, DateInterval.Millisecond))
            {
                InfornationControl.ShowInfo(Properties.Resources.txtUseCTRL_X_CTRL_C_CTRL_V, infoBtn, 9, 0);
                m_endInfoDate = DateTime.Now;
            }
        }
        #endregion

        #region Scroll
        /// <summary>
        /// Selects the tree item whose keeper refers to this exact menu item object, focuses the
        /// tree and brings the item into view; nothing happens when the item is not in the current
        /// tree.
        /// </summary>
        public void ScrollTo(SwiftElMenuItemModule menuItem)
        {
            if (menuItem == null)
                return;

            TreeViewItem foundItem = findTreeViewItem(menuItem);
            if (foundItem != null)
            {
                foundItem.IsSelected = true;
                TreeMenu.Focus();
                foundItem.BringIntoView();
            }
        }
        #endregion

        #region Fing item

        /// <summary>
        /// Searches the flattened tree in order, comparing each keeper's MenuItem with ==; the
        /// first match in pre-order wins.
        /// </summary>
        private TreeViewItem findTreeViewItem(SwiftElMenuItemModule menuItem)
        {
            if (menuItem == null)
                return null;

            foreach (TreeViewItem item in getPlainListTreeView())
            {
                CustomUserMenuItemKeeper data = item.Tag as CustomUserMenuItemKeeper;
                if (data != null && data.MenuItem == menuItem)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the keeper of the matching tree item, or null when none is found.
        /// </summary>
        private CustomUserMenuItemKeeper findTreeViewItemData(SwiftElMenuItemModule menuItem)
        {
            if (menuItem == null)
                return null;

            return findTreeViewItem(menuItem)?.Tag as CustomUserMenuItemKeeper;
        }

        /// <summary>
        /// Flattens the tree in pre-order starting from the single root; an unset or empty
        /// ItemsSource gives an empty list.
        /// </summary>
        private List<TreeViewItem> getPlainListTreeView()
        {
            List<TreeViewItem> result = new List<TreeViewItem>();

            ObservableCollection<TreeViewItemCustom> root = TreeMenu.ItemsSource as ObservableCollection<TreeViewItemCustom>;
            if (root == null || root.Count < 1)
                return result;

            procItemGetPlainList(root[0], result);

            return result;
        }

        /// <summary>
        /// Adds the item and then recurses into the children from its ItemsSource; an item whose
        /// ItemsSource is null or empty ends the recursion.
        /// </summary>
        private static void procItemGetPlainList(TreeViewItem currentItem, List<TreeViewItem> result)
        {
            if (currentItem == null || result == null)
                return;
            result.Add(currentItem);
            ObservableCollection<TreeViewItemCustom> childItems = currentItem.ItemsSource as ObservableCollection<TreeViewItemCustom>;
            if (childItems == null || childItems.Count < 1)
                return;
            foreach (var childItem in childItems)
            {
                procItemGetPlainList(childItem, result);
            }
        }

        #endregion

        #region Cut Copy Paste
        /// <summary>
        /// Static, so a copied item is shared by all instances of this control and can be pasted
        /// into another configuration's menu; m_cutItem belongs to one instance and refers to a
        /// live item in its tree.
        /// </summary>
        private static SwiftElMenuItemModule m_copyItem = null;
        private SwiftElMenuItemModule m_cutItem;
        /// <summary>
        /// Ctrl+X remembers the selected item itself (never the root), and Ctrl+C stores a deep
        /// copy taken at that moment; each clears the other's buffer. Ctrl+V moves the item when a
        /// cut item is held and otherwise pastes the copy.
        /// </summary>
        private void TreeMenu_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (e.Key == Key.X)
                {
                    m_cutItem = null;
                    m_copyItem = null;

                    if (CurrentItemData == null || CurrentItemData.IsRoot)
                        return;
                    m_cutItem = CurrentItemData.MenuItem;
                    return;
                }
            }

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (e.Key == Key.C)
                {
                    m_cutItem = null;
                    m_copyItem = null;
                    // Copying with nothing selected leaves the buffer null, because createCopy
                    // returns null for a null item.
                    m_copyItem = createCopy(CurrentItemData?.MenuItem);
                    return;
                }
            }

            if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
            {
                if (e.Key == Key.V)
                {
                    using (CursorWait cw = new CursorWait())
                    {
                        // m_cutItem stays set after the move, so another Ctrl+V moves the same
                        // item again, to the new selection.
                        if (m_cutItem != null)
                        {
                            moveRecord();
                            return;
                        }
                        if (m_copyItem != null)
                        {
                            copyRecord(cw);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the cut item next to or into the selected item. The target must exist in the tree,
        /// must not be a scenario root, and must not lie inside the cut item's own subtree;
        /// itemIsParent checks the last rule so that no item becomes its own descendant.
        /// </summary>
        private void moveRecord()
        {
            if (m_cutItem == null)
                return;

            CustomUserMenuItemKeeper treeData = CurrentItemData;
            CustomUserMenuItemKeeper cuttedItemKeeper = findTreeViewItemData(m_cutItem);

            if (treeData == null || treeData.MenuItem == null || cuttedItemKeeper == null)
                return;

            if (treeData.IsRoot && treeData.IsScenario)
                return;

            // Pasting onto the cut item itself does nothing; a null ParentMenuItem marks the root,
            // which cannot be moved.
            if (cuttedItemKeeper != treeData && cuttedItemKeeper.ParentMenuItem != null)
            {
                if (itemIsParent(m_cutItem, treeData.MenuItem))
                    return;

                // Removal comes before IndexOf so that the insert position accounts for the shift.
                // With parent items A, B, C, A cut and C targeted, removal leaves B, C, IndexOf(C)
                // is 1, and A is inserted at index 2, after C.
                cuttedItemKeeper.ParentMenuItem.Items.Remove(m_cutItem);

                // A scenario target holds no children, so the item goes right after it among its
                // siblings; any other target receives it as its first child.
                if (treeData.IsScenario)
                {
                    treeData.ParentMenuItem.Items.Insert(treeData.ParentMenuItem.Items.IndexOf(treeData.MenuItem) + 1, m_cutItem);
                }
                else
                {
                    treeData.MenuItem.Items.Insert(0, m_cutItem);
                }

                RefreshTree();
                ScrollTo(m_cutItem);
            }
        }

        /// <summary>
        /// Pastes a fresh deep copy of the buffer, so every paste inserts independent objects,
        /// after checking that the current count plus the copied count stays within
        /// LIMIT_MENU_ITEMS.
        /// </summary>
        private void copyRecord(CursorWait cw)
        {
            CustomUserMenuItemKeeper treeData = CurrentItemData;
            if (treeData != null && m_copyItem != null)
            {
                if (!(treeData.IsRoot && treeData.IsScenario))
                {
                    SwiftElMenuItemModule copy = createCopy(m_copyItem);

                    int currentCount = RuleHelper.CountMenuItems(m_configuration);
                    int copyCount = RuleHelper.CountMenuItems(copy);
                    if (currentCount + copyCount > LIMIT_MENU_ITEMS)
                    {
                        // The wait cursor is disposed before the warning so that the normal cursor
                        // shows while the dialog is open.
                        cw.Dispose();
                        MessageBox.ShowMessage(Properties.Resources.txtLimitMenuItemsExceeded, null, EnumMsgIcons.Warning, EnumMessageDialogMode.Modal, EnumMsgBtns.OK, this);
                        return;
                    }

                    if (treeData.IsScenario)
                    {
                        // ItemIndex comes from the last tree build and is the target's position
                        // among its siblings, so the copy lands just after it.
                        CurrentItemData.ParentMenuItem.Items.Insert(CurrentItemData.ItemIndex + 1, copy);
                    }
                    else
                    {
                        treeData.MenuItem.Items.Insert(0, copy);
                    }
                    RefreshTree();
                    ScrollTo(copy);
                }
            }
        }

        /// <summary>
        /// Recursive deep copy of ModuleName, StartModule, Text, Icon and every child, skipping
        /// null children; any other state of the item keeps the new instance's default.
        /// </summary>
        private SwiftElMenuItemModule createCopy(SwiftElMenuItemModule item)
        {
            if (item == null)
                return null;

            SwiftElMenuItemModule copy = new SwiftElMenuItemModule();
            copy.ModuleName = item.ModuleName;
            copy.StartModule = item.StartModule;
            copy.Text = item.Text;
            copy.Icon = item.Icon;

            if (item.Items != null)
            {
                foreach (var innetItem in item.Items)
                {
                    SwiftElMenuItemModule itemCopy = createCopy(innetItem);
                    if (itemCopy != null)
                        copy.Items.Add(itemCopy);
                }
            }

            return copy;
        }

        /// <summary>
        /// True when currentRecord is parentCandidate itself or anywhere below it, compared by
        /// reference with ==.
        /// </summary>
        private bool itemIsParent(SwiftElMenuItemModule parentCandidate, SwiftElMenuItemModule currentRecord)
        {
            if (parentCandidate == null || currentRecord == null)
                return false;
            if (parentCandidate == currentRecord)
                return true;

            if (parentCandidate.Items == null || parentCandidate.Items.Count == 0)
                return false;

            foreach (var item in parentCandidate.Items)
            {
                if (itemIsParent(item, currentRecord))
                    return true;
            }

            return false;
        }

        #endregion
    }
}
