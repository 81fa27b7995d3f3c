using System;
using System.Windows;
using System.Windows.Media;

namespace NS.AppFramework.UICore.Helpers
{
    /// <summary>
    /// Walks the visual tree.
    /// </summary>
    public static class VisualHelper
    {
        /// <summary>
        /// The ancestor of the given type (or derived from it) at the given level above the
        /// element: level 1 is the nearest. Null when there is none.
        /// </summary>
        public static DependencyObject FindAncestor(DependencyObject element, Type type, int level)
        {
            int found = 0;
            DependencyObject current = element == null ? null : parent(element);
            while (current != null)
            {
                if (type.IsInstanceOfType(current) && ++found == level)
                {
                    return current;
                }
                current = parent(current);
            }
            return null;
        }

        private static DependencyObject parent(DependencyObject element)
        {
            // Content that is not a visual (a Run, a ContentElement) has only a logical parent.
            if (element is Visual)
            {
                return VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element);
            }
            return LogicalTreeHelper.GetParent(element);
        }
    }
}
