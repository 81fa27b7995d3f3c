using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run on accelerometer events.
    /// </summary>
    public class SwiftElAccelerometerEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes AccelerometerHandlersOffset; each event collection shown passes a different
        /// header offset flag.
        /// </summary>
        public SwiftElAccelerometerEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.AccelerometerHandlersOffset)
        {
        }
    }
}
