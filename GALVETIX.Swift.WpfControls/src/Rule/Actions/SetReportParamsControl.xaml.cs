/*
 * Edits a report-parameters action in a dialog and describes it in text. The constructor wraps the
 * configuration's modules in a view filtered to report-settings modules and exposes it through a
 * dependency property. ShowFunctionEditor loads the function's current value into the selector,
 * shows the dialog, and writes the selection back only when OK set DialogResult to true.
 * GetDescriptionText builds a two-part description for the action: a fixed resource label followed
 * by the stored parameter string.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule.Actions
{
    /// <summary>
    /// Interaction logic for SetReportParamsControl.xaml
    /// </summary>
    public partial class SetReportParamsControl : UserControl, IFunctionEditor
    {
        #region ReportSettingsCollection
        /// <summary>
        /// Registered as a dependency property so the XAML markup can bind to the filtered module
        /// view.
        /// </summary>
        public static readonly DependencyProperty ReportSettingsCollectionProperty =
            DependencyProperty.Register("ReportSettingsCollection", typeof(ICollectionView), typeof(SetReportParamsControl));

        public ICollectionView ReportSettingsCollection
        {
            get { return (ICollectionView)GetValue(ReportSettingsCollectionProperty); }
            set { SetValue(ReportSettingsCollectionProperty, value); }
        }
        #endregion

        bool m_dialogResult;

        public SetReportParamsControl(SwiftElConfiguration elConfig)
        {
            ReportSettingsCollection =
                new CollectionViewSource
                    {
                        Source = elConfig.Modules
                    }.View;

            // Only SwiftElReportSettingsModule instances pass; other modules stay in
            // elConfig.Modules but are hidden from this view.
            ReportSettingsCollection.Filter = o => o is SwiftElReportSettingsModule;

            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // Set before closing because ShowFunctionEditor reads DialogResult after its
            // ShowDialog call to decide whether to keep the selection.
            DialogResult = true;
            this.CloseWindow();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.CloseWindow();
        }

        #region IFunctionEditor Members

        public bool DialogResult
        {
            get
            {
                return m_dialogResult;
            }
            set
            {
                m_dialogResult = value;
            }
        }

        public bool ShowFunctionEditor(SwiftElFunction function, 
                                       object parentControl,
                                       SwiftElConfiguration elConfig)
        {
            // Throws InvalidCastException if a function of another type is passed.
            SwiftElFunSetReportParams f = (SwiftElFunSetReportParams) function;

            // Preselects the saved parameters so the dialog opens on the current value.
            ControlBox.SelectedValue = f.ReportParams;

            this.ShowDialog(parentControl as DependencyObject, EnumLocalizer.GetFunctionLocalization(f, elConfig));

            if (!DialogResult)
                return false;

            // The selected value is cast to string; with nothing selected this stores null.
            f.ReportParams = (string)ControlBox.SelectedValue;

            return true;
        }

        public List<KeyValuePair<bool, string>> GetDescriptionText(SwiftElFunction function, SwiftElConfiguration elConfig, SwiftElEventModule rule)
        {
            var f = (SwiftElFunSetReportParams) function;
            var list = new List<KeyValuePair<bool, string>>();
            // The bool marks each part: false for the fixed label text, true for the function's
            // own value.
            var kvp1 = new KeyValuePair<bool, string>(false, Properties.Resources.txtActivateReportProfileCapital);
            var kvp2 = new KeyValuePair<bool, string>(true, f.ReportParams);
            list.Add(kvp1);
            list.Add(kvp2);
            return list;
        }
        #endregion
    }
}
