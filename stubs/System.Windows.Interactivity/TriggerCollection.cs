// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): the triggers
// of one element, as returned by Interaction.GetTriggers.
namespace System.Windows.Interactivity
{
    public sealed class TriggerCollection : AttachableCollection<TriggerBase>
    {
        internal TriggerCollection()
        {
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection();
        }
    }
}
