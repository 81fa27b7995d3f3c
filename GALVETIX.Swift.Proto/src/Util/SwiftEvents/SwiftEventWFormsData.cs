/*
 * Holds the form items of a forms-data event. The constructor treats param as the item count and
 * reads each item from the packet buffer through SwiftFormItem.UnPuckForm, advancing iIndex past
 * all of them. ToByteArray and FromByteArray convert the items to and from a separate layout: an
 * Int32 count followed by each item's own Serialize output, whose first byte is the item type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVETIX.Swift.Proto.Enums;
using GALVETIX.Swift.Proto.Util;
using System.IO;

namespace GALVETIX.Swift.Proto.Util.SwiftEvents
{
    public class SwiftEventWFormsData : SwiftEvent
    {
        /// <summary>
        /// Rejects a count larger than the bytes left after iIndex, since each item needs at least
        /// one byte; for example, a 10-byte buffer with iIndex 8 and param 3 throws
        /// ArgumentOutOfRangeException before any allocation.
        /// </summary>
        public SwiftEventWFormsData(UInt32 param, byte[] pBuf, ref int iIndex)

            : base(SwiftEventType.FormsData)
        {
            // каждый элемент формы занимает в пакете не меньше одного байта
            if (iIndex < 0 || iIndex > pBuf.Length || param > (long)(pBuf.Length - iIndex))
                throw new ArgumentOutOfRangeException("param");

            Items = new SwiftFormItem[param];

            for (int i = 0; i < param; i++)
            {
                Items[i] = SwiftFormItem.UnPuckForm(pBuf, ref iIndex);
            }
        }
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.AppendFormat("Event: {0}:  ", Event);

            foreach (SwiftFormItem item in Items)
            {
                s.AppendFormat("{0}; ", item);
            }

            return s.ToString();
        }

        private SwiftFormItem[] Items;

        /// <summary>
        /// Returns a new list over the same item objects, so adding to or removing from it leaves
        /// Items unchanged.
        /// </summary>
        public List<SwiftFormItem> GetItems()
        {
            return new List<SwiftFormItem>(Items);
          
        }

        public byte[] ToByteArray()
        {

            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    List<SwiftFormItem> items = this.GetItems();
                    writer.Write(items.Count);
                    foreach (SwiftFormItem item in items)
                    {
                        item.Serialize(writer);
                    }
                }
                return stream.ToArray();
            }
        }

        public static List<SwiftFormItem> FromByteArray(byte[] array)
        {
            List<SwiftFormItem> list = new List<SwiftFormItem>();

            using (MemoryStream stream = new MemoryStream(array))
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    int count = reader.ReadInt32();
                    for (int i = 0; i < count; i++)
                    {
                        SwiftFormType t = (SwiftFormType)reader.ReadByte();
                        // Steps back over the peeked type byte, because SwiftFormItem.Deserialize
                        // reads the type byte itself before the ID.
                        stream.Position -= 1;

                        // Only the Simple and Editable types produce an item.
                        if (t == SwiftFormType.Simple)
                            list.Add(new SwiftFormItem(reader));
                        else if (t == SwiftFormType.Editable)
                            list.Add(new SwiftFormEditorItem(reader));
                    }
                }
            }

            return list;
        }
    }
}
