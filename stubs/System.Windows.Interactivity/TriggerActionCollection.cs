// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): the actions of
// one trigger.
namespace System.Windows.Interactivity
{
    public sealed class TriggerActionCollection : AttachableCollection<TriggerAction>
    {
        internal TriggerActionCollection()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerActionCollection();
        }
    }
}
