using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace GALVETIX.Swift.DevExpressMapEditor.Properties
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesBindingExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var b = ProvideBinding();
            var provideValueTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (provideValueTarget != null && provideValueTarget.TargetObject is Setter)
            {
                return b;
            }
            return b.ProvideValue(serviceProvider);
        }

        /// <summary>
        /// Marking up binding
        /// </summary>
        public Binding ProvideBinding()
        {
            return new Binding(this.ResourceKey) { Source = Resources.Instance };
        }

        public void SetBinding(DependencyObject target, DependencyProperty targetProperty)
        {
            BindingOperations.SetBinding(target, targetProperty, this.ProvideBinding());
        }
    }
}
