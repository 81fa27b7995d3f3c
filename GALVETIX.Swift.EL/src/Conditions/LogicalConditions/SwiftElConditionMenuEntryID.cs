/*
 * Condition comparing a menu entry ID, held as the second operand of the shared logical base.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     If [Condition]
    /// </summary>
    [ElGroup(Attributes.ElGroup.Events, Attributes.ElGroup.PinsAndKeysEvents)]
    [AllowInSwiftEventCollection(
        typeof(SwiftPhysicalUserInputHandlersCollection),
        typeof(SwiftElHandlersPoolCollection)
        )]
    [XmlType(TypeName = "If_Menu_Entry_ID")]
    public class SwiftElConditionMenuEntryID : SwiftElConditionBaseLogical
    {
        /// <summary>
        /// Default entry ID assigned by the constructor.
        /// </summary>
        private const ushort c_MenuEntryId = 6;
        /// <summary>
        ///     Menu entry ID
        /// </summary>
        [XmlAttribute("EntryID")]
        public UInt16 EntryID
        {
            // Unlike the byte-sized conditions, the full 16-bit ID is kept, so IDs from 0 to 65535
            // pass through Operand2 unchanged.
            get => (UInt16)Operand2;
            set
            {
                Operand2 = value;
                OnPropertyChanged(nameof(EntryID));
            }
        }

        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionMenuEntryID"/>
        /// </summary>
        public SwiftElConditionMenuEntryID()
        {
            // Fixed first operand written by RenderParameters before the entry ID; at 272 it does
            // not fit in a byte, which the uint field allows.
            Operand1 = 272;
            EntryID = c_MenuEntryId;
            Operation = SwiftLogicalConditionID.Equal;
        }
    }
}
