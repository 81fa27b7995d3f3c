using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// The header of a node of the custom menu tree: the text of its menu entry, or the name of
    /// the scenario the entry starts or stops.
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
                var item = value?.MenuItem;
                string text = item == null ? string.Empty : (value.IsScenario ? item.ModuleName : item.Text);
                Content = new TextBlock { Text = text };
            }
        }
    }
}
