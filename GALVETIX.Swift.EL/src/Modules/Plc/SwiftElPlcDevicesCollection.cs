/*
 * Keeps each Modbus slave's Plc reference set to the PLC module that owns this collection. Added
 * or replacing slaves get the owner, and slaves that are removed, replaced or cleared get null.
 */
using System.Collections.ObjectModel;

namespace GALVETIX.Swift.EL.Modules.Plc
{
    public class SwiftElPlcDevicesCollection: ObservableCollection<SwiftElModbusSlave>
    {
        private readonly SwiftElPlcModule m_plc;

        public SwiftElPlcDevicesCollection(SwiftElPlcModule plc)
        {
            m_plc = plc;
        }

        protected override void InsertItem(int index, SwiftElModbusSlave item)
        {
            item.Plc = m_plc;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, SwiftElModbusSlave item)
        {
            // this[index] is still the outgoing slave at this point, so it is detached before the
            // base replaces it.
            this[index].Plc = null;
            item.Plc = m_plc;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Plc = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var t in this)
            {
                t.Plc = null;
            }
            base.ClearItems();
        }
    }
}
