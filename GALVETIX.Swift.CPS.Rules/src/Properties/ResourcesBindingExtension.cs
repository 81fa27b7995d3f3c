namespace GALVETIX.Swift.CPS.Rules.Properties
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;
    using GALVETIX.Swift.CPS.Rules.Properties;

    [GeneratedCode("LocalizationTool.LocalizationCore", "1.0.0.0")]
    [DebuggerNonUserCode]
    internal class ResourcesBindingExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            Binding binding = this.ProvideBinding();
            IProvideValueTarget provideValueTarget = serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            if (provideValueTarget != null && provideValueTarget.TargetObject is Setter)
            {
                return binding;
            }
            return binding.ProvideValue(serviceProvider);
        }
        public Binding ProvideBinding()
        {
            return new Binding(this.ResourceKey)
            {
                Source = Resources.Instance,
            };
        }
        public void SetBinding(DependencyObject target, DependencyProperty targetProperty)
        {
            BindingOperations.SetBinding(target, targetProperty, ProvideBinding());
        }
    }
}
