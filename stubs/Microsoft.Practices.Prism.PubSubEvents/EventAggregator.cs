// Stand-in for Prism's PubSubEvents (no registry serves it): the event aggregator that 017's
// ApplicationService creates. No file gets, publishes or subscribes to an event through it, so it
// holds no members.
namespace Microsoft.Practices.Prism.PubSubEvents
{
    public class EventAggregator : IEventAggregator
    {
    }
}
