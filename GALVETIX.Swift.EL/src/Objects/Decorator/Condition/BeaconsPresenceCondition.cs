/*
 * Builds a condition that compares a beacon count with a user global variable. A single
 * SwiftElConditionLogical is preset to test UserVariable1 for equality with Value, and GetObject
 * hands out that one object. Value reads and writes the logic's second operand. Clone gives each
 * copy its own logic object, so editing one copy does not reach the other.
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
    [DisplayNameAttribute("Beacons Presence")]
    public class BeaconsPresenceCondition : DecoratorConditions,IModels
    {

        private string _name = string.Empty;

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
                // The operand is stored as UInt32, so a stored value above Int32.MaxValue reads
                // back negative; for example, 4294967295 reads as -1.
                return (int)logic.SecondOperand;
            }
            set
            {
                if (value != (int)logic.SecondOperand)
                {
                    // A negative value wraps on the cast; for example, -1 is stored as 4294967295.
                    logic.SecondOperand = (UInt32)value;

                    OnPropertyChanged("Value");
                }
            }
        }


        #endregion


        /// <summary>
        /// Public and identical to the object that GetObject returns, so any caller that edits it
        /// changes this condition directly.
        /// </summary>
        public SwiftElConditionLogical logic = new SwiftElConditionLogical();

        public BeaconsPresenceCondition()
            : base()
        {
            // The default test is UserVariable1 equal to 0, which Value can later change.
            logic.FirstOperand = TGlobalVariable.UserVariable1;
            logic.Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal;
            logic.SecondOperand = 0;
        }

        public override SwiftElCondition[] GetObject()
        {
            return new SwiftElCondition[] { logic };
        }

        public override object Clone()
        {
            // Each copy gets its own logic object.
            var clone = (BeaconsPresenceCondition)this.MemberwiseClone();
            // Only FirstOperand, Operation and SecondOperand are carried over; any other state of
            // the logic object starts at its defaults in the copy.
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
        /// Matches by exact, case-sensitive string equality.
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
