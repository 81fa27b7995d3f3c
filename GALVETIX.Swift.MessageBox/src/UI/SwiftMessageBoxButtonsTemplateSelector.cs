/*
 * Chooses the button-row DataTemplate for a message box from its SwiftMessageBoxButtons value.
 * Each template is looked up by resource key through the container element, so the search walks up
 * the container's element tree and then the application resources.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALVETIX.Swift.MessageBox.UI
{
    /// <summary>
    /// The template selector, for changing button buttons view between predefined types.
    /// </summary>
    internal class SwiftMessageBoxButtonsTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Returns template when new value for buttons template comes in.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var element = container as FrameworkElement;
            // An item that is not a SwiftMessageBoxButtons value, or a value outside the four
            // named members (for example a cast 7), falls through to the fallback below.
            if (element != null && item != null && item is SwiftMessageBoxButtons)
            {
                var messageType = (SwiftMessageBoxButtons)item;
                switch (messageType)
                {
                    case SwiftMessageBoxButtons.OnlyOK:
                        return element.FindResource("OnlyOKTemplate") as DataTemplate;
                    case SwiftMessageBoxButtons.OkAndCancel:
                        return element.FindResource("OKAndCancelTemplate") as DataTemplate;
                    case SwiftMessageBoxButtons.YesAndNo:
                        return element.FindResource("YesAndNoTemplate") as DataTemplate;
                    case SwiftMessageBoxButtons.YesNoAndCancel:
                        return element.FindResource("YesNoAndCancelTemplate") as DataTemplate;
                }
            }
            // Without a container there is no element to search resources from, so no template is
            // chosen.
            if (element == null)
                return null;
            // For unknown or missing items, the fallback shows the OK and Cancel row. FindResource
            // throws if the key is not found, and the "as" cast yields null if the resource is not
            // a DataTemplate.
            return element.FindResource("OKAndCancelTemplate") as DataTemplate;
        }
    }
}
