// Stand-in for the Blend SDK's CallMethodAction, kept with System.Windows.Interactivity because the
// XAML files name it under that xmlns (no registry serves either). Calls the public method
// MethodName of TargetObject (the element when no target is set): one without parameters, or one
// taking (sender, event arguments).
using System.Linq;
using System.Reflection;

namespace System.Windows.Interactivity
{
    public sealed class CallMethodAction : TriggerAction
    {
        public static readonly DependencyProperty TargetObjectProperty =
            DependencyProperty.Register("TargetObject", typeof(object), typeof(CallMethodAction));

        public object TargetObject
        {
            get { return GetValue(TargetObjectProperty); }
            set { SetValue(TargetObjectProperty, value); }
        }

        public string MethodName { get; set; }

        protected internal override void Invoke(object parameter)
        {
            var target = TargetObject ?? AssociatedObject;
            if (target == null || string.IsNullOrEmpty(MethodName))
                return;
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(m => m.Name == MethodName && Fits(m.GetParameters(), parameter));
            if (method == null)
                throw new ArgumentException(string.Format(
                    "CallMethodAction: '{0}' has no public method '{1}()' or '{1}(object, EventArgs)'.",
                    target.GetType().FullName, MethodName));
            var arguments = method.GetParameters().Length == 0 ? null : new[] { AssociatedObject, parameter };
            method.Invoke(target, arguments);
        }

        private bool Fits(ParameterInfo[] parameters, object eventArgs)
        {
            if (parameters.Length == 0)
                return true;
            return parameters.Length == 2
                   && parameters[0].ParameterType.IsInstanceOfType(AssociatedObject)
                   && parameters[1].ParameterType.IsInstanceOfType(eventArgs);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new CallMethodAction();
        }
    }
}
