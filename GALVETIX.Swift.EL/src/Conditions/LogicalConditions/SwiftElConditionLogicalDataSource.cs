/*
 * Condition checking which transport received data, kept as the second operand of the shared
 * logical base and rendered after the operation byte and the fixed first operand 105.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Extensions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     [Condition] Data source
    /// </summary>
    [ElGroup(Attributes.ElGroup.Events, Attributes.ElGroup.ConditionsForData)]
    [ElItemLocalization(Attributes.ElCulture.En, "Check the source of the data in RxData")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Проверка источника данных в RxData")]
    [AllowInSwiftEventCollection(typeof(SwiftElReceivedDataEventHandlersCollection))]
    [XmlType(TypeName = "If_DataSourse")]

    public class SwiftElConditionLogicalDataSource : SwiftElConditionBaseLogical
    {
        #region Properties

        /// <summary>
        ///     Data Transport
        /// </summary>
        [XmlAttribute("Transport")]
        public DataTransport Source
        {
            get => (DataTransport)(byte)Operand2;
            set
            {
                // Stored as one byte, so RenderParameters packs a value from 0 to 255 as the
                // second operand.
                Operand2 = (byte)value;                
                OnPropertyChanged(nameof(Source));
            }
        }

        #endregion
        /// <summary>
        ///     Conditions of building a new class
        /// </summary>
        public SwiftElConditionLogicalDataSource()
        {
            Operand1 = 105;
            Source = DataTransport.Radio;
            // With Equal and the default Radio source, a condition that is not last renders the
            // byte 0x20 | 0x80 = 0xA0, then 105, then the Radio value.
            Operation = SwiftLogicalConditionID.Equal;
        }
    }
}
