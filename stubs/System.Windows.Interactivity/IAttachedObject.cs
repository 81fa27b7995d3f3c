// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): an object that
// is attached to one element at a time.
namespace System.Windows.Interactivity
{
    public interface IAttachedObject
    {
        DependencyObject AssociatedObject { get; }

        void Attach(DependencyObject dependencyObject);

        void Detach();
    }
}
