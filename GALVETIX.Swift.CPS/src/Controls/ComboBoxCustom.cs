namespace GALVETIX.Swift.CPS.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// A combo box that carries the row it edits (CustomTag), like <see cref="TextBoxCustom"/>.
    /// </summary>
    public class ComboBoxCustom : ComboBox
    {
        public object CustomTag
        {
            get { return GetValue(CustomTagProperty); }
            set { SetValue(CustomTagProperty, value); }
        }

        public static readonly DependencyProperty CustomTagProperty =
            DependencyProperty.Register("CustomTag", typeof(object), typeof(ComboBoxCustom));
    }
}
