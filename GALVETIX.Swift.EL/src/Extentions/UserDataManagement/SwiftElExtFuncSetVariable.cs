using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Stores a value in a global variable: parameter 0 is the variable's address, 1 its format
    /// (both filled in when rendering), 2 the value.
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Write a value to a Global Variable")]
    [ElItemLocalization(ElCulture.Ru, "Записать значение в Глобальную Переменную")]
    [XmlType(TypeName = "UserDataManaged_Write_Variable")]
    public class SwiftElExtFuncSetVariable : SwiftElFuncPackDataUdVariable
    {
        public SwiftElExtFuncSetVariable()
            : base(SwiftExFunID.ValueToUserData)
        {
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Params[2].ParamValue = 0;
            // Value is Params[2] itself, so replacing it swaps the parameter object. The setter
            // repeats this ResetProperty call for the new object.
            ResetProperty("Value", 2, this);
        }

        public SwiftElParam Value
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Value", 2, this);
                OnPropertyChanged("Value");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // The variable is looked up by name at render time.
            var variable = this.GetConfiguration().GlobalVariables[Variable];
            // A moved variable therefore needs no change here. The address is cut to 16 bits.
            Params[0].ParamValue = (uint)(ushort)variable.Address;
            Params[1].ParamValue = (uint)variable.VariableType;
            base.RenderParameters(stream);
        }
    }
}
