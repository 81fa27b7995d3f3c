/*
 * A TextBox with an extra CustomTag dependency property of type object; it is registered without
 * metadata, so it starts as null and can be bound.
 */
namespace GALVETIX.Swift.CPS.Controls
{
    using System.Windows;
    using System.Windows.Controls;


    public class TextBoxCustom : TextBox
    {

        public object CustomTag
        {
            get { return GetValue(CustomTagProperty); }
            set { SetValue(CustomTagProperty, value); }
        }

        public static readonly DependencyProperty CustomTagProperty =
            DependencyProperty.Register("CustomTag", typeof(object), typeof(TextBoxCustom));
    }
}
