/*
 * Holds the pool of handlers that renders under the HandlersPoolOffset header slot, and counts how
 * often each handler's offset is requested by name.
 */
using System.IO;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections
{
    public class SwiftElHandlersPoolCollection : SwiftElObservableCollection<SwiftElHandler>
    {
        public SwiftElHandlersPoolCollection(SwiftElConfiguration parentConfiguration)
            : base(parentConfiguration, ConfigHeaderAddressFlag.HandlersPoolOffset)
        {
        }

        public SwiftElHandler this[string index]
        {
            get { return GetContainer(index); }
        }

        /// <summary>
        /// Each call increments the handler's ReferenceCount before returning its Offset, so any
        /// lookup through this method counts as a use.
        /// </summary>
        public int MemOffsetOf(string containerName)
        {
            var container = GetContainer(containerName);
            container.ReferenceCount++;
            return container.Offset;
        }

        internal override void Render(Stream stream, Stream headersStream, ref uint flags)
        {
            // An empty pool or a non-rendered configuration writes nothing to either stream and
            // leaves flags as they were.
            if ((Count <= 0) || (HeaderAddressFlag == ConfigHeaderAddressFlag.NonRenderedConfig))
                return;

            // Reset reference counters
            for (int i = 0; i < Count; i++)
                ((SwiftElHandler) this[i]).ReferenceCount = 0;

            // Counters were zeroed just above, so only MemOffsetOf calls made after this point are
            // seen by ValidateReferenceCount.
            for (int i = 0; i < Count; i++)
                this[i].Render(stream);
        }

        /// <summary>
        /// False as soon as one handler has a zero count; an empty pool returns true.
        /// </summary>
        internal bool ValidateReferenceCount()
        {
            for (int i = 0; i < Count; i++)
                if (((SwiftElHandler) this[i]).ReferenceCount == 0)
                    return false;
            return true;
        }
    }
}
