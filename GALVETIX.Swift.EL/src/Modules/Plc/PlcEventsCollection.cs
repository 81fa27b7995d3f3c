/*
 * Keeps each event module's Device set to the Modbus slave that owns this collection. Inserting or
 * replacing an item assigns the owner to the incoming module, and removing, replacing or clearing
 * resets the outgoing modules' Device to null.
 */
using System.Collections.ObjectModel;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class PlcEventsCollection : ObservableCollection<SwiftElPlcDataEventModule>
    {
        private readonly SwiftElModbusSlave m_device;

        internal PlcEventsCollection(SwiftElModbusSlave device)
        {
            m_device = device;
        }

        protected override void InsertItem(int index, SwiftElPlcDataEventModule item)
        {
            item.Device = m_device;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, SwiftElPlcDataEventModule item)
        {
            // this[index] still holds the outgoing module here, so it must be detached before the
            // base call overwrites the slot.
            this[index].Device = null;
            item.Device = m_device;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Device = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            // Device is reset on every item before the base clears the list, because the items are
            // no longer reachable afterwards.
            foreach (var t in this)
            {
                t.Device = null;
            }
            base.ClearItems();
        }
    }
}
