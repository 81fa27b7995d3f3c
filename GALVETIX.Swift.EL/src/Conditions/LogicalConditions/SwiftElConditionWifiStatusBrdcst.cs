/*
 * Defines a radio status event condition that compares the WiFi status. The constructor fixes
 * Operand1 at 160 and Operation at Equal, and Operand2 holds a byte-sized WifiStatus, starting at
 * Connected. The condition is allowed in the radio status broadcast and handlers pool collections.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    /// <summary>
    ///     SwiftElConditionWifiStatusBrdcst P class
    /// </summary>
    [ElGroup(ElGroup.Events, ElGroup.RadioStatusEvents)]
    [ElItemLocalization(ElCulture.En, "If WIFI Status...")]
    [ElItemLocalization(ElCulture.Ru, "Если статус WIFI...")]
    [AllowInSwiftEventCollection(typeof (RadioStatusBrdcstHandlersCollection),
        typeof (SwiftElHandlersPoolCollection))]
    [XmlType(TypeName = "If_WifiStatus")]
    public class SwiftElConditionWifiStatusBrdcst : SwiftElConditionBaseLogical
    {
        public SwiftElConditionWifiStatusBrdcst()
        {
            Operand1 = 160;
            Status = WifiStatus.Connected;
            Operation = SwiftLogicalConditionID.Equal;
        }

        [XmlAttribute(AttributeName = "WifiStatus")]
        public WifiStatus Status
        {
            // Only the low byte of Operand2 is read back as the status.
            get { return (WifiStatus) (byte) Operand2; }
            set
            {
                Operand2 = (byte) value;
                OnPropertyChanged();
            }
        }
    }
}
