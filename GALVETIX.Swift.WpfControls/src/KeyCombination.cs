/*
 * Three up/down key choices: plain, or with the Control or Shift modifier.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls
{
    public enum KeyCombination
    {
        CntrlUpDown = 0,
        ShiftUpDown = 1,
        UpDown = 2
    }
}
