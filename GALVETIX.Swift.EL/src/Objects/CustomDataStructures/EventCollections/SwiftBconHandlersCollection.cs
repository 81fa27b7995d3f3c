using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run on beacon events.
    /// </summary>
    public class SwiftBconHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes BconHandlersOffset; each event collection shown passes a different header flag.
        /// </summary>
        public SwiftBconHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.BconHandlersOffset)
        {
        }
    }
}
