/*
 * Edits a MapFlags object through WPF bindings: seven check boxes and a measurement-system combo
 * box. The constructor loads the combo items and sets the captions. Assigning MapFlagsValue
 * rebinds every control to that object, so edits land directly in it. MapConfigurationWindow
 * assigns a copy.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using GALVETIX.Map.Common.Localization;
using GALVETIX.Map.Common.Options;

namespace GALVETIX.Map.Wpf.UI.Config
{
    public partial class MapFlagsControl : UserControl
    {
        /// <summary>
        /// Built once in the constructor. The combo box shows each item's Caption and matches
        /// selections by its Value.
        /// </summary>
        private List<MeasurementSystemItem>  m_measurementSystemList   = null;

        MapFlags m_mapFlagsValue = null;

        #region Construction / Destruction

        public MapFlagsControl()
        {
            InitializeComponent();

            m_measurementSystemList = MeasurementSystemItem.GetValuesList();

            // The debug box is hidden but still bound, so ShowDebug passes through an edit
            // unchanged.
            m_chkShowDebug.Visibility   = Visibility.Collapsed;


            m_chkShowRuler.Content              = Configuration_Loca.FlagsShowRuler;
            m_chkShowZoomLevel.Content          = Configuration_Loca.FlagsShowZoomLevel;
            m_chkShowDownloadCounter.Content    = Configuration_Loca.FlagsShowDownloadCounter;
            m_chkShowGlobeGrid.Content          = Configuration_Loca.FlagsShowGlobeGrid;
            m_chkShowBorders.Content            = Configuration_Loca.FlagsShowBorders;
            m_chkShowDebug.Content              = Configuration_Loca.FlagsShowDebug;
            m_chkReadFilesAsynch.Content        = Configuration_Loca.FlagsReadFilesAsynch;
            m_labMeasurementSystem.Content      = Configuration_Loca.FlagsMeasurementSystem;
        }

        private void bing()
        {
            bingCheckBox(m_chkShowRuler,             nameof(MapFlags.ShowRuler));
            bingCheckBox(m_chkShowZoomLevel,         nameof(MapFlags.ShowZoomLevel));
            bingCheckBox(m_chkShowDownloadCounter,   nameof(MapFlags.ShowDownloadCounter));
            bingCheckBox(m_chkShowGlobeGrid,         nameof(MapFlags.ShowGlobeGrid));
            bingCheckBox(m_chkShowBorders,           nameof(MapFlags.ShowBorders));
             
            bingCheckBox(m_chkShowDebug,             nameof(MapFlags.ShowDebug));
            bingCheckBox(m_chkReadFilesAsynch,       nameof(MapFlags.ReadFilesAsynch));

            // SelectedValue binds two-way by default. The item whose Value equals
            // MeasurementSystem is selected, and picking another item writes its Value back.
            m_boxMeasurementSystem.ItemsSource         = m_measurementSystemList;
            // These are string paths rather than nameof, so renaming a MeasurementSystemItem
            // property breaks them without a compile error.
            m_boxMeasurementSystem.DisplayMemberPath   = "Caption";
            m_boxMeasurementSystem.SelectedValuePath   = "Value";
            Binding bind                               = new System.Windows.Data.Binding();
            bind.Source                                = m_mapFlagsValue;
            bind.Path                                  = new System.Windows.PropertyPath(nameof(MapFlags.MeasurementSystem));
            m_boxMeasurementSystem.SetBinding(ComboBox.SelectedValueProperty, bind);
        }

        private void bingCheckBox(CheckBox control, string sourceProperty)
        {
            // Earlier bindings are removed so the control tracks only the newly assigned flags
            // object.
            BindingOperations.ClearAllBindings(control);
            Binding bind              = new System.Windows.Data.Binding();
            bind.Source               = m_mapFlagsValue;
            bind.Path                 = new System.Windows.PropertyPath(sourceProperty);
            control.SetBinding(CheckBox.IsCheckedProperty, bind);
        }

        #endregion

        #region Public

        public MapFlags MapFlagsValue 
        { 
            get => m_mapFlagsValue;
            set 
            { 
                // The field must be stored first, because bing() reads it as the binding source.
                m_mapFlagsValue = value;
                bing();
            }
        }

        #endregion

    }
}
