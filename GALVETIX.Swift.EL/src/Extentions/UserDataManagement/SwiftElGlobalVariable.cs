using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.EventArgs;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// A named user variable in the device's global memory. The collection packs the variables
    /// one after another and sets each Address. It is a container by its name, so a module can
    /// gather variables among its other containers before adding them.
    /// </summary>
    [XmlType(TypeName = "Variable")]
    [XmlInclude(typeof(SwiftElGlobalMemoryArray))]
    public class SwiftElGlobalVariable : SwiftElContainer, INotifyPropertyChanged
    {
        private TPackAlgorithm m_variableType = TPackAlgorithm.BeUInt32;

        public event PropertyChangedEventHandler PropertyChanged;

        public SwiftElGlobalVariable()
        {
            Name = string.Empty;
        }

        /// <summary>
        /// A rename is passed on as a property change, which the collection watches.
        /// </summary>
        protected internal override void OnSwiftElContainerChanged(SwiftElContainerChangedEventArgs e)
        {
            base.OnSwiftElContainerChanged(e);
            if (e.PropertyName == "Name")
                OnPropertyChanged("Name");
        }

        [XmlAttribute("Type")]
        public TPackAlgorithm VariableType
        {
            get { return m_variableType; }
            set
            {
                m_variableType = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Byte address in global memory, set by the collection.
        /// </summary>
        [XmlIgnore]
        public int Address { get; set; }

        /// <summary>
        /// Bytes the value takes: the width of the pack format (4 for the packed integer forms,
        /// N for the N-character text forms).
        /// </summary>
        public virtual int GetValueSize()
        {
            return SizeOf(VariableType);
        }

        protected static int SizeOf(TPackAlgorithm type)
        {
            switch (type)
            {
                case TPackAlgorithm.Byte:
                    return 1;
                case TPackAlgorithm.BeUInt16:
                case TPackAlgorithm.LeUInt16:
                    return 2;
                case TPackAlgorithm.BeUInt24:
                case TPackAlgorithm.LeUInt24:
                    return 3;
                case TPackAlgorithm.Uintvar:
                case TPackAlgorithm.Sintvar:
                case TPackAlgorithm.BeUInt32:
                case TPackAlgorithm.LeUInt32:
                    return 4;
                default:
                    if (type >= TPackAlgorithm.Hex_1Char && type <= TPackAlgorithm.Hex_8Char)
                        return type - TPackAlgorithm.Hex_1Char + 1;
                    if (type >= TPackAlgorithm.Dec_1Char && type <= TPackAlgorithm.Dec_8Char)
                        return type - TPackAlgorithm.Dec_1Char + 1;
                    return 4;
            }
        }

        /// <summary>
        /// Bytes the global variables among the containers take.
        /// </summary>
        public static int GetUsedMemorySize(IEnumerable<SwiftElContainer> containers)
        {
            return containers.OfType<SwiftElGlobalVariable>().Sum(v => v.GetValueSize());
        }

        public override ValidationObjectInfo Validate()
        {
            var result = new ValidationObjectInfo(this, ValidationResults.NotValidated);
            result.NestedValidation(new ValidationPropertyInfo("Name", Name.ValidateNameId()));
            result.NestedValidation(VariableType.ValidateEnum("VariableType"));
            return result;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A function that stores value in this variable.
        /// </summary>
        public SwiftElExtFuncSetVariable ElFunSet(SwiftElParam value)
        {
            return new SwiftElExtFuncSetVariable { Variable = Name, Value = value };
        }

        /// <summary>
        /// A function that reads this variable into a register.
        /// </summary>
        public SwiftElExtFuncGetVariable ElFunGet(TGlobalRWVariable register)
        {
            return new SwiftElExtFuncGetVariable { Variable = Name, Register = register };
        }

        public SwiftElConditionGlobalLogical ElConEqual(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal, value);

        public SwiftElConditionGlobalLogical ElConNotEqual(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.NotEqual, value);

        public SwiftElConditionGlobalLogical ElConGreater(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater, value);

        public SwiftElConditionGlobalLogical ElConGreaterOrEqual(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual, value);

        public SwiftElConditionGlobalLogical ElConLess(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less, value);

        public SwiftElConditionGlobalLogical ElConLessOrEqual(SwiftElParam value) => Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual, value);

        /// <summary>
        /// A condition comparing this variable (first operand) with value.
        /// </summary>
        private SwiftElConditionGlobalLogical Compare(SwiftElConditionBaseLogical.SwiftLogicalConditionID operation, SwiftElParam value)
        {
            return new SwiftElConditionGlobalLogical
            {
                FirstOperand = (SwiftElVarParam)this,
                Operation = operation,
                SecondOperand = value
            };
        }

        public override string ToString() => Name;
    }
}
