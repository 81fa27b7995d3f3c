using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Rules.Controls
{
    /// <summary>
    /// Caption beside a field of the rule dialogs; it shows the text it is given.
    /// </summary>
    public class TextBoxDialog : TextBlock
    {
    }
}
