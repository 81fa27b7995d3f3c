/*
 * An observable handler collection that only fixes, at construction, its parent configuration and
 * the physical-user-input header offset flag it is paired with.
 */
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    /// <summary>
    /// Handlers run on physical user input (buttons, menu).
    /// </summary>
    public class SwiftPhysicalUserInputHandlersCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        /// <summary>
        /// Both values pass straight to the base collection; nothing else is set up here.
        /// </summary>
        public SwiftPhysicalUserInputHandlersCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.SwiftPhysicalUserInputHandlersOffset)
        {
        }
    }
}
