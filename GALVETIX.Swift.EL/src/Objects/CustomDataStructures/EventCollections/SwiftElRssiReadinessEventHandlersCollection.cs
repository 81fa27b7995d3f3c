using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run when an RSSI reading is ready.
    /// </summary>
    public class SwiftElRssiReadinessEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        public SwiftElRssiReadinessEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftRssiReadinessHandlersOffset)
        {
        }
    }
}
