/*
 * Chooses a data template for connection options: an OTAP ConnectionEnum value gets the resource
 * keyed "OTAP", looked up from the container, and every other item gets none.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.CPS.Helpers;

namespace GALVETIX.Swift.CPS.Converters
{
    public class ConnectionOptionsSelector : DataTemplateSelector
    {
        #region Overrides of DataTemplateSelector

        public override DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            if (element != null && item != null && item is ConnectionEnum && (ConnectionEnum)item == ConnectionEnum.OTAP)
            {
                // FindResource throws if no resource with this key can be reached from the
                // container.
                return element.FindResource("OTAP") as DataTemplate;
            }
            return null;
        }

        #endregion
    }
}
