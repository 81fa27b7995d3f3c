using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run when the device starts.
    /// </summary>
    public class SwiftElStartEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes StartHandlerOffset; each event collection shown passes a different header offset
        /// flag.
        /// </summary>
        public SwiftElStartEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.StartHandlerOffset)
        {
        }
    }
}
