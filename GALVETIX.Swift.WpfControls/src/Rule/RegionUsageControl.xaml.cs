/*
 * Dialog content that lists the time-line dependencies preventing regions from being deleted, with
 * an OK button that closes its host window. When more than one region was selected for deletion,
 * the caption switches to the plural resource text; otherwise the caption from XAML stays.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule
{
    public partial class RegionUsageControl
    {
        #region MembersList
        #region CustomMembers
        private List<TimeLineDetails> m_dependenciesList;
        private int m_regionsForDeleteCount;
        #endregion CustomMembers
        #endregion MembersList

        public RegionUsageControl()
        {
            // Used without arguments, DependenciesList stays null.
            this.InitializeComponent();
        }

        public RegionUsageControl(List<TimeLineDetails> dependenciesList
                            , int regionsForDeleteCount)
        {
            m_dependenciesList = dependenciesList;
            m_regionsForDeleteCount = regionsForDeleteCount;
            InitializeComponent();
            // A count of 1 or less keeps the caption defined in XAML.
            if (m_regionsForDeleteCount > 1)
            {
                tBlockCaption.Text = Properties.Resources.txtCanNotDeleteRegionsDueTheyUsed;
            }
        }

        #region PublicProperties
        public List<TimeLineDetails> DependenciesList
        {
            get { return m_dependenciesList; }
        }
        #endregion PublicProperties

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Closes whichever window hosts this control; does nothing when there is none.
            this.CloseWindow();
        }
    }
}
