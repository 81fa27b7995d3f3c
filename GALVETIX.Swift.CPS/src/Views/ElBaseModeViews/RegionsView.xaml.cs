/*
 * Hosts a MapEditor inside the Root panel and feeds it the regions of whatever configuration is
 * bound to ChangeSwiftElConfiguration. Each new value hands its Regions and RadialRegions to the
 * same editor instance.
 */
using System.Windows;
using System.Windows.Controls;

using GALVETIX.Swift.CPS.Controls;
using GALVETIX.Swift.CPS.Views;
using GALVETIX.Swift.CPS.ViewModels;
using GALVETIX.Swift.DevExpressMapEditor;
using GALVETIX.Swift.EL.Objects;


namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// Логика взаимодействия с RegionsView.xaml
    /// </summary>
    public partial class RegionsView : UserControl
    {
        /// <summary>
        /// The default value is one SwiftElConfiguration created at registration and shared by
        /// every RegionsView; the callback runs only when the value changes, so the default itself
        /// never reaches the editor.
        /// </summary>
        public static readonly DependencyProperty ChangeSwiftElConfigurationProperty = DependencyProperty.Register("ChangeSwiftElConfiguration", typeof(SwiftElConfiguration), typeof(RegionsView), new FrameworkPropertyMetadata(new SwiftElConfiguration(), OnCheck));

        private static void OnCheck(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The region editor in Root edits the regions of the configuration given.
            var view = d as RegionsView;
            var configuration = e.NewValue as SwiftElConfiguration;
            // A null value is ignored, so clearing the property leaves the editor showing the
            // previous regions.
            if (view != null && configuration != null)
            {
                view.m_editor.ElRegions = configuration.Regions;
                view.m_editor.ElRadialRegions = configuration.RadialRegions;
            }
        }

        /// <summary>
        /// One editor per view, created before the constructor body runs.
        /// </summary>
        private readonly MapEditor m_editor = new MapEditor();


        public SwiftElConfiguration ChangeSwiftElConfiguration
        {
            get { return (SwiftElConfiguration)GetValue(ChangeSwiftElConfigurationProperty); }
            set { SetValue(ChangeSwiftElConfigurationProperty, value); }
        }

        public RegionsView()
        {
            InitializeComponent();
            // Added after InitializeComponent because Root is created there.
            Root.Children.Add(m_editor);
        }
    }
}
