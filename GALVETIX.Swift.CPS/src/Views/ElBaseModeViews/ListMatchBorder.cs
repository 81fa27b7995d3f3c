using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALVETIX.Swift.CPS.Models;

namespace GALVETIX.Swift.CPS.Views.ElBaseModeViews
{
    /// <summary>
    /// One chosen entry in the CAN log list (CanLogViewModel.ListBoxCollection): the entry's name
    /// as a header that opens to show its settings (the model itself, shown by its data template).
    /// DataContextForDeleteItem is the view model that removes the entry again.
    /// </summary>
    public class ListMatchBorder : Border
    {
        private readonly Expander m_expander = new Expander();
        private ICanLogResult m_typeModel;

        public ListMatchBorder()
        {
            BorderThickness = new Thickness(1);
            BorderBrush = Brushes.LightGray;
            Margin = new Thickness(1);
            Padding = new Thickness(2);
            Child = m_expander;
        }

        public ICanLogResult TypeModel
        {
            get { return m_typeModel; }
            set
            {
                m_typeModel = value;
                m_expander.Header = value == null ? null : (value.GetName() ?? value.Name);
                m_expander.Content = value;
            }
        }

        public object DataContextForDeleteItem { get; set; }

        /// <summary>
        /// True when the entry's shown name holds the text (the list's filter).
        /// </summary>
        public bool Contains(string text, System.StringComparison comparison)
        {
            var name = m_expander.Header as string;
            return name != null && text != null && name.IndexOf(text, comparison) >= 0;
        }

        public void Expand(bool isExpanded)
        {
            m_expander.IsExpanded = isExpanded;
        }
    }
}
