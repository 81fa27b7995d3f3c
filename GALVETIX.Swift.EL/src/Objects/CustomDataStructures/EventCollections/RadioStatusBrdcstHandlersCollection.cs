using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run on a radio status broadcast.
    /// </summary>
    public class RadioStatusBrdcstHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Passes the radio status broadcast offset flag; each event collection here passes its own
        /// flag.
        /// </summary>
        public RadioStatusBrdcstHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.RadioStatusBrdcstHandlersOffset)
        {
        }
    }
}
