using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALVETIX.Swift.CPS.Rules.Controls
{
    /// <summary>
    /// Header line of the borderless rule dialogs: shows the title of the window it sits in.
    /// </summary>
    public class TextBlockHeaderDialog : TextBlock
    {
        public TextBlockHeaderDialog()
        {
            SetBinding(TextProperty, new Binding("Title")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(Window), 1)
            });
        }
    }
}
