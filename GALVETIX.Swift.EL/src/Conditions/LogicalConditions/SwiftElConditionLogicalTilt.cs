/*
 * Defines an accelerometer tilt condition that keeps its axis in the inherited Operand1 and its
 * tilt angle in Operand2, both written as XML attributes. Setting Tilt raises a property change
 * and then reports the result of the 0–180 range check at once. Validate adds the same check to
 * the base result, so validating the whole object also catches a bad angle. The class attributes
 * list it under accelerometer conditions and allow it in the accelerometer handler collection.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects.CustomDataStructures.EventCollections;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Properties;

namespace GALVETIX.Swift.EL.Conditions.LogicalConditions
{
    [ElGroup(ElGroup.Conditions, ElGroup.ConditionsForAccelerometer)]
    [ElItemLocalization(ElCulture.En, "If the tilt for a given axis ...", "Radio tilt")]
    [ElItemLocalization(ElCulture.Ru, "Если наклон по заданной оси ...", "Наклон радиостанции")]
    [AllowInSwiftEventCollection(typeof(SwiftElAccelerometerEventHandlersCollection))]
    [XmlType(TypeName = "If_Accelerometer_Tilt")]
    public class SwiftElConditionLogicalTilt : SwiftElConditionBaseLogical
    {
        /// <summary>
        /// Axis codes fit in a byte, so they survive the byte cast that Axis makes on Operand1.
        /// </summary>
        public enum TAxis : byte
        {
            X = 102,
            Y = 103,
            Z = 104,
            Ref = 107
        }

        public SwiftElConditionLogicalTilt()
        {
            // A new instance starts on the Ref axis, so Operand1 holds 107 until Axis is assigned.
            Operand1 = (uint) TAxis.Ref;
        }

        /// <summary>
        ///     Assigned axis
        /// </summary>
        [XmlAttribute]
        public TAxis Axis
        {
            // The getter keeps only the low byte of Operand1. A stored 358 (0x166) would read back
            // as 0x66, which is 102, or X.
            get { return (TAxis) (byte) Operand1; }
            set
            {
                Operand1 = (byte) value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Tilt value
        /// </summary>
        [XmlAttribute]
        public uint Tilt
        {
            get { return Operand2; }
            set
            {
                Operand2 = value;
                OnPropertyChanged();
                // The check runs after the value is stored, so a Tilt of 200 is kept but reported
                // as Invalid.
                OnValidated(ValidatePropTilt());
            }
        }

        /// <summary>
        ///     Validate Tilt property
        /// </summary>
        /// <returns>Validation Information for Tilt property</returns>
        private ValidationInfo ValidatePropTilt()
        {
            // The bound is inclusive: 180 passes and 181 fails. Tilt is unsigned, so no lower
            // check is needed.
            if (Tilt > 180) // 0-180 range
            {
                return new ValidationPropertyInfo("Tilt", ValidationResults.Invalid,
                    Resources.Validaton_WrongTiltValue);
            }
            return new ValidationPropertyInfo("Tilt", ValidationResults.Success);
        }

        /// <summary>
        ///     Validate base and Tilt properties
        /// </summary>
        /// <returns>Validation Information about all properties with errors/warnings.</returns>
        public override ValidationObjectInfo Validate()
        {
            var resutl = base.Validate();
            // The tilt result is nested into the base result rather than replacing it, so earlier
            // errors are kept.
            resutl.NestedValidation(ValidatePropTilt());
            return resutl;
        }
    }
}
