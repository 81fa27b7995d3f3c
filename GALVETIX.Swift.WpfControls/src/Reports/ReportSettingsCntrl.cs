using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.WpfControls.Helpers;

namespace GALVETIX.Swift.WpfControls.Reports
{
    /// <summary>
    /// The report settings of one transport profile (017's transport profile dialogs): the report
    /// period, the time waited for the delivery confirmation and the number of retransmissions, in
    /// seconds and counts. Save writes them into the profile.
    /// </summary>
    public class ReportSettingsCntrl : UserControl
    {
        private readonly TextBox m_period = new TextBox();
        private readonly TextBox m_deliveryTimeout = new TextBox();
        private SwiftElTransportSettingsModule m_profile;

        public ReportSettingsCntrl()
        {
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            addRow(grid, Properties.Resources.txtByPeriod, m_period);
            addRow(grid, LocalizeHelper.TxtWaitingTimeForDeliveryConfirmation, m_deliveryTimeout);
            Content = grid;
        }

        public uint ReportPeriodSeconds
        {
            // Text that is not a whole number from 0 to uint.MaxValue (empty, negative, letters,
            // too large) reads as 0. The same applies to DeliveryTimeoutSeconds.
            get { return parse(m_period.Text); }
        }

        public uint DeliveryTimeoutSeconds
        {
            get { return parse(m_deliveryTimeout.Text); }
        }

        public void Init(SwiftElTransportSettingsModule profile)
        {
            m_profile = profile;
            m_period.Text = profile.Settings.ReportPeriod.ToString();
            // The waiting time for the delivery confirmation is kept in RetransmitDelay.
            m_deliveryTimeout.Text = profile.Settings.RetransmitDelay.ToString();
        }

        public void Save()
        {
            // Save before Init changes nothing.
            if (m_profile == null)
            {
                return;
            }
            m_profile.Settings.ReportPeriod = ReportPeriodSeconds;
            // The cast keeps the low 16 bits, so only 0 to 65535 is stored as typed.
            m_profile.Settings.RetransmitDelay = (ushort)DeliveryTimeoutSeconds;
        }

        private static uint parse(string text)
        {
            uint value;
            return uint.TryParse(text, out value) ? value : 0;
        }

        private static void addRow(Grid grid, string caption, TextBox box)
        {
            // The index is taken before the add, so each call fills a new row below the last:
            // caption in column 0, box in column 1.
            int row = grid.RowDefinitions.Count;
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var text = new TextBlock { Text = caption, Margin = new Thickness(0, 3, 8, 3), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetRow(text, row);
            grid.Children.Add(text);
            box.Margin = new Thickness(0, 3, 0, 3);
            Grid.SetRow(box, row);
            Grid.SetColumn(box, 1);
            grid.Children.Add(box);
        }
    }
}
