/*
 * Holds a reference to one variable, given as a built-in TGlobalVariable, as the name of a global
 * variable defined in the configuration, or as an Rx buffer variable. Each setter clears all
 * sources through the virtual ResetParams, stores the new one, raises a change notification and
 * validates it. OnPropertyChanged and OnValidated pass these events on to the parent item under
 * OwnerPropertyName. The owning object therefore sees them as changes to its own property. ToUint
 * encodes the source as a 32-bit word for RenderParameters.
 */
namespace GALVETIX.Swift.EL.Objects
{
    using System.IO;
    using Backbone;
    using Enums.GlobalVariable;
    using ElContainers;
    using Exceptions.RenderExceptions;
    using Extentions.UserDataManagement;
    using Validation;
    using Properties;
    using System.Xml.Serialization;

    [XmlInclude(typeof(SwiftElVarParam))]
    public class SwiftElVarParam : SwiftElConfigurationItem
    {
        /// <summary>
        /// Protected so derived classes can read them. The setters keep at most one of the three
        /// set.
        /// </summary>
        protected TGlobalVariable? m_variable;
        protected string m_extVariable;
        protected RxVariable m_rxBufVariable;

        /// <summary>
        /// Name of the parent's property that holds this parameter. When it is null or empty,
        /// change and validation events are not passed to the parent.
        /// </summary>
        internal string OwnerPropertyName { get; set; }

        // related to v4.6
        // containers w/o global variables are obsolete
        // they must be replaced with parametric objects
        // which can operate with global variables as well
        public string ExtVariable
        {
            get { return m_extVariable; }
            set
            {
                // ResetParams is virtual, so on a SwiftElParam this also drops a literal value set
                // earlier.
                ResetParams();

                m_extVariable = value;
                OnPropertyChanged("ExtVariable");
                OnValidated(ValidatePropExtVariable());
            }
        }

        public TGlobalVariable? Variable
        {
            get { return m_variable; }
            set
            {
                ResetParams();

                m_variable = value;
                OnPropertyChanged("Variable");
                OnValidated(ValidatePropVariable());
            }
        }

        public RxVariable RxBufVariable
        {
            get { return m_rxBufVariable; }
            set
            {
                ResetParams();

                m_rxBufVariable = value;
                // A null Rx variable is allowed. A non-null one is linked back to this parameter
                // as its parent, under the property name RxBufVariable.
                if (m_rxBufVariable != null)
                {
                    m_rxBufVariable.OwnerPropertyName = "RxBufVariable";
                    m_rxBufVariable.ParentItem = this;
                }
                OnPropertyChanged("RxBufVariable");
                OnValidated(ValidatePropRxBufVariable());
            }
        }

        public bool ShouldSerializeVariable()
        {
            return Variable.HasValue;
        }

        /// <summary>
        /// After notifying its own listeners, repeats the notification on the parent under
        /// OwnerPropertyName. The owning object is then told that its property changed.
        /// </summary>
        protected internal override void OnPropertyChanged(string propertyName)
        {
            base.OnPropertyChanged(propertyName);

            var parent = GetParent() as SwiftElConfigurationItem;
            if (parent != null && !string.IsNullOrEmpty(OwnerPropertyName))
            {
                parent.OnPropertyChanged(OwnerPropertyName);
            }
        }

        /// <summary>
        /// Only checks that exactly one source is set. The Rx variable's own contents are not
        /// inspected here.
        /// </summary>
        protected ValidationPropertyInfo ValidatePropRxBufVariable()
        {
            return ValidateProp("RxBufVariable");
        }
        /// <summary>
        /// Needs a SwiftElConfiguration ancestor and a name that its GlobalVariables accepts
        /// through ValidateReference. If either step fails, that step's result and message are
        /// returned under ExtVariable.
        /// </summary>
        protected ValidationPropertyInfo ValidatePropExtVariable()
        {
            SwiftElConfiguration global;
            var validationInfo = this.TryGetConfiguration(out global);
            if (validationInfo.IsValidly)
            {
                validationInfo = global.GlobalVariables.ValidateReference(ExtVariable);
                if (validationInfo.IsValidly)
                {
                    return new ValidationPropertyInfo("ExtVariable", ValidationResults.Success);
                }
            }
            return new ValidationPropertyInfo("ExtVariable", validationInfo);
        }
        /// <summary>
        /// First checks the enum value against its attributes, then checks that it is the only
        /// source set.
        /// </summary>
        protected ValidationPropertyInfo ValidatePropVariable()
        {
            var res = this.ValidateEnumPropAttributes("Variable", Variable);
            if (!res.IsValidly)
            {
                return new ValidationPropertyInfo("Variable", res);
            }
            return ValidateProp("Variable");
        }

        /// <summary>
        /// Private, so SwiftElParam uses its own count instead; this one never counts a derived
        /// literal. No source gives Invalid, and more than one gives InternalError.
        /// </summary>
        private ValidationPropertyInfo ValidateProp(string propertyName)
        {
            int res = 0;
            if (Variable.HasValue)                  ++res;
            if (!string.IsNullOrEmpty(m_extVariable)) ++res;
            if (RxBufVariable != null)              ++res;

            if (res == 0)
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_MustHaveValue);
            }
            if (res > 1)
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.InternalError, Resources.Validation_SwiftElParam_InvalidObject);
            }
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }

        /// <summary>
        /// Validates only the first source present, in the order Variable, external name, Rx
        /// buffer. If none is set, the result is marked Invalid with a must-have-value message.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            var validationInfo = base.Validate();

            if (Variable.HasValue)
            {
                validationInfo.NestedValidation(ValidatePropVariable());
            }
            else if (!string.IsNullOrEmpty(m_extVariable))
            {
                validationInfo.NestedValidation(ValidatePropExtVariable());
            }
            else if (RxBufVariable != null)
            {
                validationInfo.NestedValidation(ValidatePropRxBufVariable());
            }
            else
            {
                validationInfo.NestedValidation(new ValidationObjectInfo(this, ValidationResults.Invalid, Resources.Validation_MustHaveValue));
            }
            return validationInfo;
        }

        /// <summary>
        /// Wraps the result in a ValidationPropertyInfo named after OwnerPropertyName, so the
        /// parent records it against the property holding this parameter.
        /// </summary>
        protected internal override void OnValidated(ValidationInfo validationInfo)
        {
            base.OnValidated(validationInfo);

            var parent = GetParent() as SwiftElConfigurationItem;
            if (parent != null && !string.IsNullOrEmpty(OwnerPropertyName))
            {
                parent.OnValidated(new ValidationPropertyInfo(OwnerPropertyName, validationInfo));
            }
        }

        /// <summary>
        /// Overrides must call this base version so the three variable sources are cleared along
        /// with the override's own state.
        /// </summary>
        protected virtual void ResetParams()
        {
            m_variable = null;
            m_extVariable = null;
            m_rxBufVariable = null;
        }

        public virtual void RenderParameters(Stream stream)
        {
            SwiftFormatter.PackU32varWflags(stream, ToUint(), 64);
        }

        /// <summary>
        /// Tries Variable, then the Rx buffer, then the external name. An Rx word always has bit 15
        /// (0x8000) set, and the variable type sits from bit 10 up. An external name missing from
        /// GlobalVariables, or no source at all, throws RenderException. GetConfiguration also
        /// throws when there is no configuration ancestor.
        /// </summary>
        public virtual uint ToUint()
        {
            if (Variable.HasValue)
            {
                return (uint)Variable;
            }
            if (RxBufVariable != null)
            {
                return RxBufVariable.RxBufOffset | ((uint)RxBufVariable.VariableType << 10) | 0x8000;
            }
            if (!string.IsNullOrEmpty(ExtVariable) && this.GetConfiguration().GlobalVariables.Contains(ExtVariable))
            {
                var v = this.GetConfiguration().GlobalVariables[ExtVariable];

                return (ushort)v.Address | (((uint)v.VariableType) << 10);
            }

            throw new RenderException(this, Resources.Validation_MustHaveValue);
        }

        public override string ToString()
        {
            if (Variable.HasValue)
            {
                return Variable.ToString();
            }
            if (RxBufVariable != null)
            {
                return RxBufVariable.ToString();
            }
            if (!string.IsNullOrEmpty(ExtVariable))
            {
                return ExtVariable;
            }
            return string.Empty;
        }
        public static implicit operator SwiftElVarParam(string variable)
        {
            return new SwiftElVarParam { ExtVariable = variable };
        }

        public static implicit operator SwiftElVarParam(SwiftElGlobalVariable variable)
        {
            return new SwiftElVarParam { ExtVariable = variable.Name };
        }

        public static explicit operator string(SwiftElVarParam param)
        {
            return param.ExtVariable;
        }

        public static implicit operator SwiftElVarParam(TGlobalVariable variable)
        {
            return new SwiftElVarParam { Variable = variable };
        }

        public static implicit operator SwiftElVarParam(TGlobalRWVariable variable)
        {
            return new SwiftElVarParam { Variable = (TGlobalVariable)variable };
        }

        public static explicit operator TGlobalVariable?(SwiftElVarParam param)
        {
            return param.Variable;
        }

        public static implicit operator SwiftElVarParam(RxVariable variable)
        {
            return new SwiftElVarParam { RxBufVariable = variable };
        }

        public static explicit operator RxVariable(SwiftElVarParam param)
        {
            return param.RxBufVariable;
        }
    }
}
