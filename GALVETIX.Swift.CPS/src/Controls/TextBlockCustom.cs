/*
 * A TextBlock subclass that declares no members of its own.
 */
namespace GALVETIX.Swift.CPS.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public class TextBlockCustom : TextBlock
    {
      
    }
}
