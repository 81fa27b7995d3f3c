/*
 * Describes the accelerometer condition for exceeding a set acceleration in G, and stores that
 * threshold squared. The property converts between the plain G value and the squared field.
 * RenderParameters writes the ID byte followed by the squared value.
 */
using System;
using System.IO;
using GALVETIX.Swift.Backbone;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;

namespace GALVETIX.Swift.EL.Conditions
{
    [ElGroup(ElGroup.Events, ElGroup.AccelerometerEvents)]
    [ElItemLocalization(ElCulture.En, "When exceeding a specified acceleration, G", "GForce")]
    [ElItemLocalization(ElCulture.Ru, "При превышении ускорения более заданного, G", "Превышение ускорения")]
    [AllowInSwiftEventCollection(typeof(SwiftElAccelerometerEventHandlersCollection))]
    [System.Xml.Serialization.XmlType(TypeName = "If_Accelerometer_GForce_Greater")]
    public sealed class SwiftElConditionPeakAcceleration : SwiftElCondition
    {
        /// <summary>
        /// Holds the square of the threshold, so the default of 9 reads back as 3 G.
        /// </summary>
        private uint _peakAccelerationFactor = 9;

        [System.Xml.Serialization.XmlAttribute("Value")]
        public uint PeakAccelerationFactor
        {
            // Returns the truncated square root, so setting 4 stores 16 and reads back 4. Values
            // are exact for inputs up to 65535, whose square still fits in a uint.
            get { return (uint)Math.Sqrt(_peakAccelerationFactor); }
            set
            {
                _peakAccelerationFactor = value * value;
                OnPropertyChanged("PeakAccelerationFactor");
            }
        }

        public override void RenderParameters(Stream stream, bool islast)
        {
            stream.WriteByte(islast
                                 ? (byte)SwiftConditionID.PeakAccelerationCondition
                                 : (byte)((byte)SwiftConditionID.PeakAccelerationCondition | 0x80));
            // Writes the squared field rather than the property, so a threshold of 3 is written as
            // 9.
            SwiftFormatter.PackU32var(stream, _peakAccelerationFactor);
        }
    }
}
