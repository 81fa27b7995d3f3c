using System.Windows.Controls;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// The header of a node of the custom menu tree: the text of its menu entry (with its icon's
    /// name when it has one), or the scenario the entry starts or stops.
    /// </summary>
    public class CustomMenuItemHeaderControl : UserControl
    {
        private CustomUserMenuItemKeeper m_data;

        public CustomUserMenuItemKeeper Data
        {
            get { return m_data; }
            set
            {
                m_data = value;
                Refresh();
            }
        }

        /// <summary>
        /// Shows the entry's values again (after its editor changed them).
        /// </summary>
        public void Refresh()
        {
            var item = m_data?.MenuItem;
            string text;
            if (item == null)
            {
                text = string.Empty;
            }
            else if (m_data.IsScenario)
            {
                text = (item.StartModule ? Properties.Resources.txtStartScenario : Properties.Resources.txtStopScenario)
                       + ": " + (item.Text ?? item.ModuleName);
            }
            else
            {
                text = item.Icon == MototrboMenuIcons.None ? item.Text : string.Format("[{0}] {1}", item.Icon, item.Text);
            }
            Content = new TextBlock { Text = text };
        }
    }
}
