using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run when an event message is received.
    /// </summary>
    public class SwiftElReceivedEventMsgHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        public SwiftElReceivedEventMsgHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftReceivedEventMsgHandlersOffset)
        {
        }
    }
}
