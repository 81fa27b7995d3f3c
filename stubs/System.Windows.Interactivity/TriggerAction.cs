// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): an action that a
// trigger runs.
namespace System.Windows.Interactivity
{
    public abstract class TriggerAction : Freezable, IAttachedObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
        }

        public void Detach()
        {
            AssociatedObject = null;
        }

        /// <param name="parameter">The arguments of the event that fired the trigger.</param>
        protected internal abstract void Invoke(object parameter);
    }
}
