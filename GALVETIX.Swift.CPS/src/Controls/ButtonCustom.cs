/*
 * Adds an empty Button subclass that keeps all of Button's behaviour unchanged.
 */
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
    public class ButtonCustom : Button
    {
    }
}
