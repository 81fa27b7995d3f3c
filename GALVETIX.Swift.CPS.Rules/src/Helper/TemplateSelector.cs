/*
 * Chooses a WPF data template for an integer item by mapping the values 0 to 8 to resource keys.
 * It looks the keys up through the container's resources. A null item, a non-integer item or a
 * value outside 0 to 8 gets null, which leaves the choice to WPF.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.CPS.Rules.Helper {
    public class TemplateSelector : DataTemplateSelector {
        public override DataTemplate SelectTemplate(object item, DependencyObject container) {

            FrameworkElement element = container as FrameworkElement;
            if (element != null && item != null && item is int) {
                int tag = 0;
                // The item is already an int here, so parsing its text always succeeds.
                int.TryParse(item.ToString(), out tag);
                // FindResource searches the element tree and the application resources, and throws
                // if a key is not found.
                if (tag == 0)
                    return element.FindResource("RegionEvent") as DataTemplate;
                else if (tag == 1)
                    return element.FindResource("PeridicCheckCondition") as DataTemplate;
                else if (tag == 2)
                    return element.FindResource("SpeedEvent") as DataTemplate;
                else if (tag == 3)
                    return element.FindResource("AccelerometrEvent") as DataTemplate;
                else if (tag == 4)
                    return element.FindResource("CrashDetect") as DataTemplate;
                else if (tag == 5)
                    return element.FindResource("NoMovement") as DataTemplate;
                else if (tag == 6)
                    return element.FindResource("LoneWorker") as DataTemplate;
                else if (tag == 7)
                    return element.FindResource("Telemetry") as DataTemplate;
                else if (tag == 8)
                    return element.FindResource("BCoints") as DataTemplate;
            }
            return null;
        }
    }
}
