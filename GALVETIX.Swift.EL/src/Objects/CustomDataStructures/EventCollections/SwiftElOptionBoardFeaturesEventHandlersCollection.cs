using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run on option board feature events.
    /// </summary>
    public class SwiftElOptionBoardFeaturesEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes SwiftOptionBoardFeaturesHandlersOffset; each event collection shown passes its
        /// own header offset flag.
        /// </summary>
        public SwiftElOptionBoardFeaturesEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftOptionBoardFeaturesHandlersOffset)
        {
        }
    }
}
