/*
 * Declares two handler collections that differ only in the header address slot passed to the
 * shared base: one for pin event handlers, one for region event handlers.
 */
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    public class SwiftElPinsEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        public SwiftElPinsEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.PinsHandlersOffset)
        {
        }
    }

    public class SwiftElRegionEventHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        public SwiftElRegionEventHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.RegionHandlersOffset)
        {
        }
    }
}
