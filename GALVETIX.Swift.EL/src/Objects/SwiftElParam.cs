/*
 * Represents one parameter whose value comes from a single source: a literal unsigned number, a
 * built-in TGlobalVariable, a named global variable from the configuration, or an Rx buffer
 * variable. It extends SwiftElVarParam by adding the literal. Every setter first calls
 * ResetParams, which clears all four sources, so assigning through properties leaves at most one
 * set. ToUint turns the chosen source into a 32-bit word, and RenderParameters writes that word.
 * The implicit conversions let callers assign a bool, number, name or variable wherever a
 * parameter is expected.
 */
namespace GALVETIX.Swift.EL.Objects
{
	using System;
	using System.IO;
	using Backbone;
	using Validation;
	using Enums.GlobalVariable;
	using ElContainers;
	using Exceptions.RenderExceptions;
    using Extentions.UserDataManagement;
    using Properties;
    using System.Xml.Serialization;

    [XmlInclude(typeof(SwiftElParam))]
    public class SwiftElParam : SwiftElVarParam
    {
        private uint? m_paramValue;

        // related to v4.6
        // containers w/o global variables are obsolete
        // they must be replaced with parametric objects
        // which can operate with global variables as well
        public uint? ParamValue
        {
            get { return m_paramValue; }
            set
            {
                // Clears the variable, the external name, the Rx buffer and the previous literal
                // first. Assigning null therefore empties the parameter, and validation then
                // reports that a value is required.
                ResetParams();

                m_paramValue = value;
                OnPropertyChanged("ParamValue");
                OnValidated(ValidateProp("ParamValue"));
            }
        }

        /// <summary>
        /// XmlSerializer calls this by naming convention and leaves out the ParamValue element when
        /// no literal is set.
        /// </summary>
        public bool ShouldSerializeParamValue()
        {
            return ParamValue.HasValue;
        }

        /// <summary>
        /// Counts how many sources are set, including the literal. The base class keeps its own
        /// private count, which ValidatePropVariable and the other base checks use, and that count
        /// does not include the literal.
        /// </summary>
        private ValidationPropertyInfo ValidateProp(string propertyName)
        {
            int res = 0;
            if (Variable.HasValue)                  ++res;
            if (ParamValue.HasValue)                ++res;
            if (!string.IsNullOrEmpty(m_extVariable)) ++res;
            if (RxBufVariable != null)              ++res;

            if (res == 0)
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.Invalid, Resources.Validation_MustHaveValue);
            }
            // The setters reset the other sources, so more than one source set means the fields
            // were written directly. That case is reported as InternalError rather than Invalid.
            if (res > 1)
            {
                return new ValidationPropertyInfo(propertyName, ValidationResults.InternalError, Resources.Validation_SwiftElParam_InvalidObject);
            }
            return new ValidationPropertyInfo(propertyName, ValidationResults.Success);
        }
        /// <summary>
        /// Starts from BaseItemValidate instead of base.Validate, because the base chain would flag
        /// a literal-only parameter as having no value. It then validates only the first source
        /// present, in the order Variable, literal, external name, Rx buffer.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            var validationInfo = BaseItemValidate();

            if (Variable.HasValue)
            {
                validationInfo.NestedValidation(ValidatePropVariable());
            }
            else if (ParamValue.HasValue)
            {
                validationInfo.NestedValidation(ValidateProp("ParamValue"));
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

        public bool HasValue()
        {
            return Variable != null || ParamValue != null || !string.IsNullOrEmpty(m_extVariable) || RxBufVariable != null;
        }

        protected override void ResetParams()
        {
            base.ResetParams();

            m_paramValue = null;
        }

        /// <summary>
        /// The flag passed to PackU32varWflags is 0 for a literal and 64 for every variable source.
        /// The base class always passes 64.
        /// </summary>
        public override void RenderParameters(Stream stream)
        {
            if (ParamValue.HasValue)
            {
                SwiftFormatter.PackU32varWflags(stream, ToUint(), 0);
            }
            else
            {
                SwiftFormatter.PackU32varWflags(stream, ToUint(), 64);
            }
        }

        /// <summary>
        /// Checks the literal first, unlike the base, then Variable, the Rx buffer and the external
        /// name. An Rx variable with offset 5 and type 2 gives 5 | (2 &lt;&lt; 10) | 0x8000 =
        /// 0x8805. A configuration variable at address 3 with type 1 gives 3 | (1 &lt;&lt; 10) =
        /// 0x403, with the address cut to 16 bits. Throws RenderException when no source is set or
        /// when the external name is not in GlobalVariables.
        /// </summary>
        public override uint ToUint()
        {
            if (ParamValue.HasValue)
            {
                return ParamValue.Value;
            }
            else if (Variable.HasValue)
            {
                return (uint)Variable;
            }
            else if (RxBufVariable != null)
            {
                return RxBufVariable.RxBufOffset | ((uint)RxBufVariable.VariableType << 10) | 0x8000;
            }
            else if (!string.IsNullOrEmpty(ExtVariable) && this.GetConfiguration().GlobalVariables.Contains(ExtVariable))
            {
                var v = this.GetConfiguration().GlobalVariables[ExtVariable];

                return (ushort)v.Address | (((uint)v.VariableType) << 10);
            }

            throw new RenderException(this, Resources.Validation_MustHaveValue);
        }

        /// <summary>
        /// Returns the first source found in the order Variable, literal, Rx buffer, external name,
        /// or an empty string when none is set.
        /// </summary>
        public override string ToString()
        {
            if (Variable.HasValue)
            {
                return Variable.ToString();
            }
            else if (ParamValue.HasValue)
            {
                return string.Format("{0}", ParamValue.Value);
            }
            else if (RxBufVariable != null)
            {
                return RxBufVariable.ToString();
            }
            else if (!string.IsNullOrEmpty(ExtVariable))
            {
                return ExtVariable;
            }
            return string.Empty;
        }

        public static implicit operator SwiftElParam(bool variable)
        {
            return new SwiftElParam { ParamValue = (uint)(variable ? 1 : 0) };
        }

        public static implicit operator SwiftElParam(uint variable)
        {
            return new SwiftElParam { ParamValue = variable };
        }

        /// <summary>
        /// Returns only the literal, so a parameter holding a variable yields null.
        /// </summary>
        public static explicit operator uint?(SwiftElParam param)
        {
            return param.ParamValue;
        }

        public static implicit operator SwiftElParam(string variable)
        {
            return new SwiftElParam { ExtVariable = variable };
        }

        /// <summary>
        /// Only the variable's Name is kept, so ToUint looks it up in the configuration again when
        /// rendering.
        /// </summary>
        public static implicit operator SwiftElParam(SwiftElGlobalVariable variable)
        {
            return new SwiftElParam { ExtVariable = variable.Name };
        }

        public static explicit operator string(SwiftElParam param)
        {
            return param.ExtVariable;
        }

        public static implicit operator SwiftElParam(TGlobalVariable variable)
        {
            return new SwiftElParam { Variable = variable };
        }

        public static implicit operator SwiftElParam(TGlobalRWVariable variable)
        {
            return new SwiftElParam { Variable = (TGlobalVariable)variable };
        }

        public static explicit operator TGlobalVariable?(SwiftElParam param)
        {
            return param.Variable;
        }

        public static implicit operator SwiftElParam(RxVariable variable)
        {
            return new SwiftElParam { RxBufVariable = variable };
        }

        public static explicit operator RxVariable(SwiftElParam param)
        {
            return param.RxBufVariable;
        }
    }
}
