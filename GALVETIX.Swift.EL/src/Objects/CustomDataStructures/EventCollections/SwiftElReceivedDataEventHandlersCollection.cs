using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run when data is received.
    /// </summary>
    public class SwiftElReceivedDataEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes SwiftReceivedDataHandlersOffset; each event collection shown passes its own
        /// header offset flag.
        /// </summary>
        public SwiftElReceivedDataEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftReceivedDataHandlersOffset)
        {
        }
    }
}
