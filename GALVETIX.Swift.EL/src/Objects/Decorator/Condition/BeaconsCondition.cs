/*
 * Builds a logical condition that compares user variable 1 with a beacon count, emitting it only
 * when the count is above zero. Value and Condition write straight into the shared logic object,
 * which is what GetObject returns. Condition is also kept in a separate field, and that field is
 * what its getter reads. Clone gives each copy its own logic object so that edits to a copy leave
 * the original unchanged.
 */
using System;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Validation;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Enums;
using System.ComponentModel;
using System.Xml.Serialization;
namespace GALVETIX.Swift.EL.Objects.Decorator.Condition
{
    /// <summary>
    /// Beacon-count condition: compares user variable 1 against Value using the chosen operator,
    /// which is greater-or-equal by default.
    /// </summary>
    [DisplayNameAttribute("Beacons State")]
    public class BeaconsCondition : DecoratorConditions,IModels
    {

        private string _name = string.Empty;
        /// <summary>
        /// The getter of Condition reads this field, not logic.Operation; the two start out
        /// matching because the constructor sets the same GreaterOrEqual operator.
        /// </summary>
        private EnumLogicBeaconCondition cond = EnumLogicBeaconCondition.GreaterOrEqual;
        #region Параметры
        /// <summary>
        /// Имя
        /// </summary>
        [DisplayName("Name")]
        [ReadOnly(true)]
        [XmlAttribute("Name")]
        [PropertyOrder("Name")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {

                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }

            }
        }




        [DisplayName("Count")]
        [Description("Количество маячков.")]
        [XmlAttribute("Value")]
        [MaxLength(UInt32.MaxValue)]
        [PropertyOrder("Value")]
        public int Value
        {
            get
            {
                // The unchecked cast works both ways: setting Value to -1 stores 4294967295 and
                // reads back as -1. Because 4294967295 is above zero, GetObject still emits the
                // condition.
                return (int)logic.SecondOperand;
            }
            set
            {
                // The comparison is done after the same cast the getter uses, so setting an
                // unchanged value raises no notice.
                if (value != (int)logic.SecondOperand)
                {
                    logic.SecondOperand = (UInt32)value;

                    OnPropertyChanged("Value");
                }
            }
        }




        [DisplayName("Condition")]
        [Description("Условие.")]
        [XmlAttribute("Condition")]

        [PropertyOrder("Condition")]
        public EnumLogicBeaconCondition Condition
        {
            get
            {
                return cond;
            }
            set
            {
                if (value != cond)
                {
                    cond = value;
                    // This relies on every EnumLogicBeaconCondition member having a
                    // SwiftLogicalConditionID member of the same name; otherwise Enum.Parse throws
                    // and the operator is left unchanged.
                    logic.Operation = (SwiftElConditionBaseLogical.SwiftLogicalConditionID)Enum.Parse(typeof(SwiftElConditionBaseLogical.SwiftLogicalConditionID), value.ToString());
                    OnPropertyChanged("Condition");
                }
            }
        }
        #endregion


        /// <summary>
        /// Value and Condition store into this object; because the field is public, code can also
        /// change its operands directly, and those changes skip the cond field and the change
        /// notices.
        /// </summary>
        public SwiftElConditionLogical logic = new SwiftElConditionLogical();

        public BeaconsCondition()
            : base()
        {
            // The compared variable is fixed here and is not exposed as a property.
            logic.FirstOperand = TGlobalVariable.UserVariable1;
            // With a zero count a new instance produces no condition until Value is set above
            // zero.
            logic.SecondOperand = 0;
            logic.Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual;
        }

        /// <summary>
        /// A zero count produces no condition (null), so the whole condition is dropped rather than
        /// compared against zero.
        /// </summary>
        public override SwiftElCondition[] GetObject()
        {

            // For example, Value 3 with GreaterOrEqual yields user variable 1 >= 3, while Value 0
            // yields null.
            if (logic.SecondOperand > 0)
            {
                return new SwiftElCondition[] { logic };
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Each copy gets its own logic object.
        /// </summary>
        public override object Clone()
        {
            // MemberwiseClone copies _name and cond by value but copies only the reference to
            // logic, so logic has to be replaced to keep the two objects apart.
            var clone = (BeaconsCondition)this.MemberwiseClone();
            clone.logic = new SwiftElConditionLogical();
            clone.logic.FirstOperand = logic.FirstOperand;
            clone.logic.Operation = logic.Operation;
            clone.logic.SecondOperand = logic.SecondOperand;
            return clone;
        }

        #region IModels
        void IModels.Name(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Equality is ordinal and case-sensitive.
        /// </summary>
        public override bool CheckName(string name)
        {
            return Name == name;
        }

        public override string GetName()
        {
            return Name;
        }
        #endregion

    }
}
