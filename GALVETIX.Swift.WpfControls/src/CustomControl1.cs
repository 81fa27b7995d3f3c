/*
 * A bare WPF control whose static constructor points the default style key at its own type, so the
 * framework looks for a style keyed by CustomControl1 rather than a base-class style.
 */
using System.Windows;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Modules.Transport;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.WpfControls.ExtensionMethods;
using GALVETIX.Swift.WpfControls.Helpers;
using GALVETIX.Swift.WpfControls.Properties;

namespace GALVETIX.Swift.WpfControls
{
    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            // Static constructors run once per type, so this metadata override applies to every
            // instance.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
