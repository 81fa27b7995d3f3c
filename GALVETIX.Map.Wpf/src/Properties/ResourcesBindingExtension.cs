namespace GALVETIX.Map.Wpf.Properties {
    using System;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Markup;

    /// <summary>
    /// Класс описывающий привязку ресурса локализации к переменной в xaml.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("LocalizationTool2.LocalizationCore", "1.0.0.0")]
    public class ResourcesBindingExtension : MarkupExtension {
        /// <summary>
        /// Ключ локализации.
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        /// Предоставление словника локализации.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider) {
            var binding = ProvideBinding();

            var target = serviceProvider.GetService(typeof(IProvideValueTarget))
                as IProvideValueTarget;
            // Inside a style Setter, the Binding itself is returned so the style applies it to
            // each element. Elsewhere it is resolved against the target property now.
            if (target != null && target.TargetObject is Setter) {
                return binding;
            }

            return binding.ProvideValue(serviceProvider);
        }

        /// <summary>
        /// Создаёт объект <see cref="Binding"/> с указанием источника
        /// локализации.
        /// </summary>
        public Binding ProvideBinding() {
            // Reading Resources.Instance runs the static constructor on first use, so English
            // texts are in place before the first binding.
            return new Binding(ResourceKey) {
                Source = Resources.Instance,
            };
        }

        /// <summary>
        /// Создаёт связку объекта <see cref="ResourcesBindingExtension"/>,
        /// принятого как целевой, с указанным свойством объекта-приёмника.
        /// </summary>
        /// <param name="target">Целевой объект.</param>
        /// <param name="targetProperty">Свойство объекта приёмника.</param>
        public void SetBinding(DependencyObject target,
            DependencyProperty targetProperty) {
            BindingOperations.SetBinding(target, targetProperty, ProvideBinding());
        }

        /// <summary>
        /// Значение свойства привязки. Динамически обращается к ресурсу 
        /// локализации.
        /// </summary>
        public string Value {
            get {
                // A one-time read: it does not follow later language changes. Never null, since
                // the manager substitutes a placeholder.
                return Resources.ResourceManager.GetString(
                    ResourceKey, Resources.Culture);
            }
        }
    }
}
