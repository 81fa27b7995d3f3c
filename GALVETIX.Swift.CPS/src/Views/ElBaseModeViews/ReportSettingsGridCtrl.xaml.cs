/*
 * A user control that lists a configuration's report settings modules in a data grid and lets the
 * user add, edit, delete and mark one as default. It keeps the configuration's whole module
 * collection and shows it through a filtered collection view, so changes to that collection appear
 * in the grid. Add, edit and double-click all open the same settings dialog through
 * OpenModuleEditor. Deleting, by button or Delete key, refuses to remove the last report module
 * and makes another one default if the default is gone.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.WpfControls.ExtensionMethods;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    using MessageBox = GALVETIX.Common.Base.MessageBox;
    /// <summary>
    /// Логика взаимодействия для ReportSettingsGridCtrl.xaml
    /// </summary>
    public partial class ReportSettingsGridCtrl : UserControl
    {
        /// <summary>
        /// Backs the filtered view so the XAML grid can bind to it.
        /// </summary>
        public static readonly DependencyProperty ReportSettingsCollectionProperty =
            DependencyProperty.Register("ReportSettingsCollection", typeof (ICollectionView),
                typeof (ReportSettingsGridCtrl));

        /// <summary>
        /// The configuration's full module collection, which also holds modules of other types;
        /// counts and searches below filter by type.
        /// </summary>
        private readonly SwiftElModulesCollection m_modules;

        public ReportSettingsGridCtrl(SwiftElConfiguration cfg)
        {
            m_modules = cfg.Modules;
            // The view is built before InitializeComponent so it is already set when the XAML
            // bindings are created, and its filter hides every module that is not a report
            // settings module.
            ReportSettingsCollection = new CollectionViewSource {Source = cfg.Modules}.View;
            ReportSettingsCollection.Filter = o => o is SwiftElReportSettingsModule;

            InitializeComponent();
            commonSettings.Init(m_modules);
        }

        public ICollectionView ReportSettingsCollection
        {
            get { return (ICollectionView) GetValue(ReportSettingsCollectionProperty); }
            set { SetValue(ReportSettingsCollectionProperty, value); }
        }

        private void ButtonAdd_OnClick(object sender, RoutedEventArgs e)
        {
            var radio = new SwiftElReportSettingsModule();
            // A new module starts with the 2D GPS position element before the editor opens.
            radio.Settings.PositionElements = PositionElements.GpsElement_2D;
            // The module joins the collection only when the editor returns true.
            if (OpenModuleEditor(radio))
                m_modules.Add(radio);

            // This counts modules of every type: when the collection holds exactly one after the
            // add, as when the first module goes into an empty configuration, commonSettings is
            // initialized again.
            if (m_modules.Count == 1)
                commonSettings.Init(m_modules);
        }

        private void ButtonEdit_OnClick(object sender, RoutedEventArgs e)
        {
            // The editor's result is not used here; the selected module is edited in place.
            if (ReportSettingsGrid.SelectedValue is SwiftElReportSettingsModule)
                OpenModuleEditor((SwiftElReportSettingsModule) ReportSettingsGrid.SelectedValue);
        }

        private void ButtonSetChecked_OnClick(object sender, RoutedEventArgs e)
        {
            if (ReportSettingsGrid.SelectedValue is SwiftElReportSettingsModule)
                ((SwiftElReportSettingsModule)ReportSettingsGrid.SelectedValue).IsDefault = true;
        }

        private void ButtonDeleteItem_OnClick(object sender, RoutedEventArgs e)
        {
            deleteSelectedRecord();
        }

        private void deleteSelectedRecord()
        {
            // Report modules are counted across the mixed collection; with only one left, the else
            // branch shows a warning instead of deleting.
            var reportsCount = 0;
            foreach (var module in m_modules)
                if (module is SwiftElReportSettingsModule)
                    ++reportsCount;

            if (reportsCount > 1)
            {
                // If the selection is not a report module nothing is removed, but the default
                // check below still runs.
                if (ReportSettingsGrid.SelectedValue is SwiftElReportSettingsModule)
                    m_modules.Remove((SwiftElReportSettingsModule) ReportSettingsGrid.SelectedValue);

                SwiftElReportSettingsModule module1 = null;
                var isDefaultExsist = false;
                // The loop stops at the first default; if none is found, module1 is left on the
                // last report module, which then becomes default. Example: A (default), B, C;
                // deleting A leaves B and C without a default, the loop ends on C, and C is marked
                // default.
                foreach (var module in m_modules)
                    if (module is SwiftElReportSettingsModule)
                    {
                        module1 = module as SwiftElReportSettingsModule;
                        if (module1.IsDefault)
                        {
                            isDefaultExsist = true;
                            break;
                        }
                    }

                if (!isDefaultExsist && module1 != null)
                    module1.IsDefault = true;
            }
            else
            {
                MessageBox.ShowMessage(Properties.Resources.CannotDeleteLastReportProfile,
                                       Properties.Resources.txtSoftwareProductName,
                                       Common.Enums.EnumMsgIcons.Warning,
                                       Common.Enums.EnumMessageDialogMode.Popup,
                                       Common.Enums.EnumMsgBtns.OK, this);
            }
        }

        private bool OpenModuleEditor(SwiftElReportSettingsModule module)
        {
            var form = new WpfControls.Reports.ReportSettingsControl(module, m_modules);
            form.ShowDialogNoResize(this, Properties.Resources.txtEditReportSettings);
            // The editor dialog's result tells the caller whether to keep a new module.
            return form.DialogResult;
        }

        private void DataGrid_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks count, and the row lookup ensures the click landed on a data row
            // rather than a header or empty grid area.
            if (e.ClickCount == 2)
            {
                var grid = sender as DataGrid;
                var value = ReportSettingsGrid.SelectedValue as SwiftElReportSettingsModule;
                var row = ItemsControl.ContainerFromElement(grid, e.OriginalSource as DependencyObject) as DataGridRow;
                if (value != null && row != null)
                    OpenModuleEditor(value);
            }
        }

        private void ReportSettingsGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key takes the same path as the delete button, including the last-profile
            // guard.
            if (e.Key == Key.Delete)
                deleteSelectedRecord();
        }
    }
}
