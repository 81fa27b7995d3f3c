/*
 * Code-behind for an audio settings panel. It uses an AudioSettingsViewModel built from the
 * supplied settings as its DataContext. It fills the preamplifier gain list from enum attributes
 * and sizes its grid rows for the help and device-info areas. The constructor picks the starting
 * split between rows 0 and 2 from UserSettings.HelpVisible. Animation_OnClick later toggles that
 * same split, so both must use the same star values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using GALVETIX.Swift.DeviceConnectors;
using GALVETIX.Swift.CPS.ViewModels.ConfigurationViewModels;
using GALVETIX.Swift.Configurations;
using GALVETIX.Swift.Configurations.Models.Audio;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Views.ConfigurationViews
{
    /// <summary>
    /// Interaction logic for AudioSettingView.xaml
    /// </summary>
    public partial class AudioSettingView : UserControl
    {
        /// <summary>
        /// Display strings from the StringValueAttribute of each AdcPreampliferGains member, kept
        /// in enum order and used as the AirDataRate item source.
        /// </summary>
        private readonly List<string> m_itemsNrfAddressFieldWidth;


        public bool VisibleHelp
        {
            get { return (bool)GetValue(VisibleHelpPProperty); }
            set { SetValue(VisibleHelpPProperty, value); }
        }

        /// <summary>
        /// Registered with ChangeIP as its change callback and a default of false, so the callback
        /// does its work only when the value goes back to false after being set true.
        /// </summary>
        public static readonly DependencyProperty VisibleHelpPProperty = DependencyProperty.Register(
            "VisibleHelp", typeof(bool), typeof(AudioSettingView), new FrameworkPropertyMetadata(ChangeIP));

        /// <summary>
        /// Collapses Sep2 and vieBox when VisibleHelp becomes false; a change to true leaves their
        /// visibility as it is.
        /// </summary>
        private static void ChangeIP(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AudioSettingView control = d as AudioSettingView;

            if (control != null && e.NewValue != e.OldValue && (bool)e.NewValue == false)
            {
                control.Sep2.Visibility = Visibility.Collapsed;
                control.vieBox.Visibility = Visibility.Collapsed;
            }
        }

        public AudioSettingView(
            SwiftDevice device,
            AudioSettingsBase audioSettings)
        {
            this.DataContext = new AudioSettingsViewModel(audioSettings);

            InitializeComponent();


            // Rows 0 and 2 share the height by star weight: 10:0 gives row 0 all of it, while 6:4
            // gives row 0 60% and row 2 40%. The AnimButton tag records which layout is active.
            if (UserSettings.HelpVisible)
            {
                AnimButton.Tag = "Left";
                root.RowDefinitions[0].Height = new GridLength(10, GridUnitType.Star);
                root.RowDefinitions[2].Height = new GridLength(0, GridUnitType.Star);
            }
            else
            {
                AnimButton.Tag = "Right";
                root.RowDefinitions[0].Height = new GridLength(6, GridUnitType.Star);
                root.RowDefinitions[2].Height = new GridLength(4, GridUnitType.Star);
            }

            if (m_itemsNrfAddressFieldWidth == null)
            {
                // Only members whose first StringValueAttribute has a non-empty value end up in
                // the list.
                var type = typeof(AdcPreampliferGains);
                m_itemsNrfAddressFieldWidth = new List<string>();
                foreach (var item in Enum.GetValues(type))
                {
                    var memInfo = type.GetMember(item.ToString());
                    if (memInfo.Length <= 0) continue;

                    var stringValue = ((StringValueAttribute)memInfo[0].GetCustomAttributes(
                        typeof(StringValueAttribute), false)[0]).Value;

                    if (!string.IsNullOrEmpty(stringValue))
                    {
                        m_itemsNrfAddressFieldWidth.Add(stringValue);
                    }
                }
            }

            this.AirDataRate.ItemsSource = m_itemsNrfAddressFieldWidth;
           
            // For any device group other than "Swift A200", the info splitter, panel and button
            // rows get zero height, which hides them.
            if (device.DeviceGroup != "Swift A200")
            {
                this.InfoSplitterRowDefinition.Height = new GridLength(0);
                this.infoPanelRow.Height = new GridLength(0);
                this.InfoButtonRowDefinition.Height = new GridLength(0);
            }                        
        }

        #region Support methods

        #region MIC Level

        /// <summary>
        /// Steps Slide down by one, and the next three handlers step Slide or Slide2 by one. The
        /// slider keeps the value within its own Minimum and Maximum.
        /// </summary>
        private void Button_Click(
            object sender, 
            RoutedEventArgs e)
        {
            this.Slide.Value--;
        }

        private void Button_Click_1(
            object sender, 
            RoutedEventArgs e)
        {
            this.Slide.Value++;
        }
         
        private void Button_Click_2(
            object sender, 
            RoutedEventArgs e)
        {
            Slide2.Value++;
        }

        private void Button_Click_3(
            object sender, 
            RoutedEventArgs e)
        {
            Slide2.Value--;
        }

        private void Animation_OnClick(
            object sender, 
            RoutedEventArgs e)
        {
            // Row 2's current height picks the direction: above 0.1 (the 6:4 layout) it switches
            // to 10:0, and otherwise it restores 6:4.
            if (root.RowDefinitions[2].Height.Value > 0.1)
            {
                AnimButton.Tag = "Left";
                root.RowDefinitions[0].Height = new GridLength(10, GridUnitType.Star);
                root.RowDefinitions[2].Height = new GridLength(0, GridUnitType.Star);
            }
            else
            {
                AnimButton.Tag = "Right";
                root.RowDefinitions[0].Height = new GridLength(6, GridUnitType.Star);
                root.RowDefinitions[2].Height = new GridLength(4, GridUnitType.Star);
            }
        }

        #endregion

        #endregion
        
        #region Internal

        /// <summary>
        /// Builds this panel's tree node, named after StmF2CoreAudioSettings. Its header is bound
        /// through the audioSettings binding object.
        /// </summary>
        internal static TreeViewItem GeTreeViewItem()
        {
            var result = new TreeViewItem { Name = typeof(StmF2CoreAudioSettings).Name };
            Properties.Bindings.audioSettings binding = new Properties.Bindings.audioSettings();

            binding.SetBinding(result, TreeViewItem.HeaderProperty);

            return result;
        }

        #endregion
    }
}
