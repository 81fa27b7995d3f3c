/*
 * Variant of the RxData string search condition that only changes the condition ID to
 * FindSubArrayInRxDataWAutoInc.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Conditions
{
    #region Conditions for data

    /// <summary>
    /// Listed in the data-conditions group with English and Russian display texts.
    /// </summary>
    [ElGroup(Attributes.ElGroup.Conditions, Attributes.ElGroup.ConditionsForData)]
    [ElItemLocalization(Attributes.ElCulture.En, "If there is data in the buffer specified string, then RxDataOffset set to end of line")]
    [ElItemLocalization(Attributes.ElCulture.Ru, "Если в буфере данных есть указанная строка, то RxDataOffset установится на конец строки")]
    [XmlType(TypeName = "If_RxData_HasString_WAutoInc")]
    public class SwiftElConditionRxDataHasStringWAutoInc : SwiftElConditionRxDataHasString
    {
        /// <summary>
        ///     Building a new condition class <see cref="SwiftElConditionRxDataHasStringWAutoInc"/>
        /// </summary>
        public SwiftElConditionRxDataHasStringWAutoInc()
        {
            // Set through the protected property so the new ID is validated at once; it replaces
            // any ID assigned earlier during construction.
            ConditionID = SwiftConditionID.FindSubArrayInRxDataWAutoInc;
        }
    }
    #endregion
}
