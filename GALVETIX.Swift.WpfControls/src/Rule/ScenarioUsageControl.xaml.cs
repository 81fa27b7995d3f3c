/*
 * Dialog content that lists the time-line dependencies preventing scenarios from being deleted,
 * with an OK button that closes its host window. The caption comes from infoText when it is given,
 * otherwise from the plural resource text when more than one scenario was to be deleted, and
 * otherwise from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls.Rule
{
    public partial class ScenarioUsageControl
    {
        #region MembersList
        #region CustomMembers
        private List<TimeLineDetails> m_dependenciesList;
        private int m_scenariosForDeleteCount;
        #endregion CustomMembers
        #endregion MembersList

        public ScenarioUsageControl()
        {
            // Used without arguments, DependenciesList stays null.
            this.InitializeComponent();
        }

        public ScenarioUsageControl(List<TimeLineDetails> dependenciesList
                            , int scenariosForDeleteCount, string infoText = null)
        {
            m_dependenciesList = dependenciesList;
            m_scenariosForDeleteCount = scenariosForDeleteCount;
            InitializeComponent();
            // Non-blank infoText overrides the count-based caption; null, empty or whitespace-only
            // text is ignored.
            if (!string.IsNullOrWhiteSpace(infoText))
            {
                tBlockCaption.Text = infoText;
                return;
            }
            // A count of 1 or less with no infoText keeps the caption defined in XAML.
            if (m_scenariosForDeleteCount > 1)
            {
                tBlockCaption.Text = Properties.Resources.txtCanNotDeleteScenariosDueTheyUsed;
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
