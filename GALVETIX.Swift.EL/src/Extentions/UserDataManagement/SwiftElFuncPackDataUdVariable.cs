using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Base of the functions that move a value between a global (user data) variable and a
    /// register: parameter 0 is the variable's address, 1 its pack format, 2 the register.
    /// </summary>
    public abstract class SwiftElFuncPackDataUdVariable : SwiftElFincEx
    {
        protected SwiftElFuncPackDataUdVariable(SwiftExFunID funSubId)
            : base(funSubId, 3)
        {
        }

        /// <summary>
        /// Name of the global variable; its address and format are filled in when rendering.
        /// </summary>
        [XmlAttribute]
        public string Variable
        {
            get { return m_variable; }
            set
            {
                m_variable = value;
                OnPropertyChanged("Variable");
                OnValidated(SwiftElValidationHelper.ValidateVariableRef(this, "Variable", m_variable));
            }
        }

        private string m_variable;

        public override ValidationObjectInfo Validate()
        {
            var result = base.Validate();
            result.NestedValidation(SwiftElValidationHelper.ValidateVariableRef(this, "Variable", m_variable));
            return result;
        }
    }
}
