/*
 * A TreeView subclass that declares no members of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Controls
{
    public class TreeViewCustom : TreeView
    {
    }
}
