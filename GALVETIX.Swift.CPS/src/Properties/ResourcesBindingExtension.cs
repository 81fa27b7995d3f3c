namespace GALVETIX.Swift.CPS.Properties
{
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;

    /// <summary>
    /// LocalizatingCS extension.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class ResourcesBindingExtension : MarkupExtension
    {
        /// <summary>
        /// ResourceKey.
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// ProvideValue
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            Binding lBinding = ProvideBinding();
            var lIDestinationPropertyTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            // Inside a Setter the target is not a dependency property yet, so the Binding object
            // itself is returned and WPF applies it when the style is used.
            if (lIDestinationPropertyTarget != null && lIDestinationPropertyTarget.TargetObject is System.Windows.Setter)
            {
                return lBinding;
            }
            else
            {
                // Everywhere else the binding is resolved now against the real target, so the text
                // follows later language changes.
                return lBinding.ProvideValue(serviceProvider);
            }
        }

        /// <summary>
        /// ProvideBinding
        /// </summary>
        /// <returns></returns>
        public Binding ProvideBinding()
        {
            // The path is the key, so it must match a property name on Resources.Instance exactly;
            // a missing name binds to nothing.
            return new Binding(ResourceKey) { Source = Resources.Instance };
        }

        /// <summary>
        /// SetBinding
        /// </summary>
        /// <param name="target"></param>
        /// <param name="targetProperty"></param>
        public void SetBinding(DependencyObject target, DependencyProperty targetProperty)
        {
            // Lets code-behind attach the same live text binding without XAML.
            BindingOperations.SetBinding(target, targetProperty, ProvideBinding());
        }

        /// <summary>
        /// Returns a value of the current resource, using current LangResourceCulture and ResourceKey property
        /// </summary>
        public string Value { get { return Resources.ResourceManager.GetString(ResourceKey, Resources.Culture); } }

    }
}
