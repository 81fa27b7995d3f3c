// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): the attached
// Interaction.Triggers collection of an element.
namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        /// <summary>
        /// Holding the collection in a dependency property of the element gives the triggers and
        /// their actions the element's inheritance context, so their bindings see its DataContext
        /// and names.
        /// </summary>
        private static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            var triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection();
                obj.SetValue(TriggersProperty, triggers);
                triggers.Attach(obj);
            }
            return triggers;
        }
    }
}
