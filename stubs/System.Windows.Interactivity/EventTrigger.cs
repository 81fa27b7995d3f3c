// Stand-in for the Blend SDK's System.Windows.Interactivity (no registry serves it): runs its actions
// each time the named event of the element fires, with the event's arguments.
using System.Reflection;

namespace System.Windows.Interactivity
{
    public class EventTrigger : TriggerBase
    {
        private string _eventName;
        private EventInfo _event;
        private Delegate _handler;

        public string EventName
        {
            get { return _eventName; }
            set
            {
                UnhookEvent();
                _eventName = value;
                HookEvent();
            }
        }

        protected override void OnAttached()
        {
            HookEvent();
        }

        protected override void OnDetaching()
        {
            UnhookEvent();
        }

        private void HookEvent()
        {
            var source = AssociatedObject;
            if (source == null || string.IsNullOrEmpty(_eventName))
                return;
            var eventInfo = source.GetType().GetEvent(_eventName);
            if (eventInfo == null)
                throw new ArgumentException(string.Format("EventTrigger: '{0}' has no event named '{1}'.",
                    source.GetType().FullName, _eventName));
            // Any handler type of the (object sender, EventArgs-derived e) form binds to OnEvent.
            var method = typeof(EventTrigger).GetMethod("OnEvent", BindingFlags.Instance | BindingFlags.NonPublic);
            _handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, method);
            eventInfo.AddEventHandler(source, _handler);
            _event = eventInfo;
        }

        private void UnhookEvent()
        {
            if (_event != null && AssociatedObject != null)
                _event.RemoveEventHandler(AssociatedObject, _handler);
            _event = null;
            _handler = null;
        }

        private void OnEvent(object sender, EventArgs e)
        {
            InvokeActions(e);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventTrigger();
        }
    }
}
