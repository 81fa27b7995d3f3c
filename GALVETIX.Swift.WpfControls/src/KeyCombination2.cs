/*
 * Same three up/down key choices: plain, or with Control or Shift.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.WpfControls
{
    public enum KeyCombination2
    {
        CntrlUpDown = 0,
        ShiftUpDown = 1,
        UpDown = 2
    }
}
