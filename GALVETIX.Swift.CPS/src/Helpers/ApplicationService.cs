/*
 * A process-wide singleton that exposes one lazily created Prism event aggregator, so publishers
 * and subscribers across the application share the same instance.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace GALVETIX.Swift.CPS.Helpers
{
    internal sealed class ApplicationService
    {
        /// <summary>
        /// The static readonly field is created once by the type initializer, and the private
        /// constructor prevents any other instance.
        /// </summary>
        private readonly static ApplicationService _instance = new ApplicationService(); 
        private IEventAggregator _eventAggregator;

        private ApplicationService() {}

        internal static ApplicationService Instance
        {
            get { return _instance; }
        }

        internal IEventAggregator EventAggregator 
        {
            get
            {
                if (_eventAggregator == null)
                {
                    _eventAggregator = new EventAggregator();
                }
                return _eventAggregator;
            }
        }
    }
}
