/*
 * Describes the accelerometer condition for a change in acceleration direction above a threshold.
 * The threshold lives in a field, setting it raises a change notification, and RenderParameters
 * writes an ID byte followed by the threshold.
 */
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions
{
    [ElGroup(ElGroup.Events, ElGroup.AccelerometerEvents)]
    [ElItemLocalization(ElCulture.En, "When the direction of acceleration over specified, G/10", "GMotion")]
    [ElItemLocalization(ElCulture.Ru, "При изменении направления ускорения более заданного, G/10", "Изменение ускорения")]
    [AllowInSwiftEventCollection(typeof(SwiftElAccelerometerEventHandlersCollection))]
    [System.Xml.Serialization.XmlType(TypeName = "If_Accelerometer_GMotion_Greater")]
    public sealed class SwiftElConditionDeltaAcceleration : SwiftElCondition
    {

        /// <summary>
        /// The default threshold is 10, and the English caption gives the unit as G/10, so this is
        /// 1 G.
        /// </summary>
        private uint _deltaThreshold = 10;
        [System.Xml.Serialization.XmlAttribute("Value")]
        public uint DeltaThreshold
        {
            get { return _deltaThreshold; }
            set
            {
                _deltaThreshold = value;
                OnPropertyChanged("DeltaThreshold");
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            // Bit 0x80 is set unless islast is true, so an ID of 5 would be written as 0x85. The
            // ID must therefore fit in the low seven bits.
            stream.WriteByte(islast
                                 ? (byte)SwiftConditionID.DeltaAccelerationCondition
                                 : (byte)((byte)SwiftConditionID.DeltaAccelerationCondition | 0x80));
            // The threshold is written exactly as it is stored, with no scaling.
            SwiftFormatter.PackU32var(stream, DeltaThreshold);
        }
    }
}
