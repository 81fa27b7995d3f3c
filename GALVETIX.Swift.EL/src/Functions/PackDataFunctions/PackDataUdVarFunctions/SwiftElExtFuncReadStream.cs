using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataUdVarFunctions
{
    /// <summary>
    /// Reads the element of a global array at the user data offset into a register and moves the
    /// offset on (the stream counterpart of SwiftElExtFuncResetStream, which sets the offset to
    /// the array's start).
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Read the next element of a Global Array from the 'User data buffer' offset")]
    [ElItemLocalization(ElCulture.Ru, "Прочитать следующий элемент Глобального Массива по смещению 'User data buffer'")]
    [XmlType(TypeName = "UserDataManaged_Read_Stream")]
    public class SwiftElExtFuncReadStream : Extentions.UserDataManagement.SwiftElFuncPackDataUdVariable
    {
        public SwiftElExtFuncReadStream()
            : base(SwiftExFunID.ValueFromUserData)
        {
            Params[0].Variable = TGlobalVariable.UserDataBufOffset;
            Params[1].ParamValue = 0;
            Register = TGlobalRWVariable.UserVariable1;
        }

        [XmlAttribute]
        public TGlobalRWVariable Register
        {
            get { return (TGlobalRWVariable)(byte)(Params[2].ParamValue ?? 0u); }
            set
            {
                Params[2].ParamValue = (uint)(byte)value;
                OnPropertyChanged("Register");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            var array = this.GetConfiguration().GlobalVariables[Variable];
            Params[1].ParamValue = (uint)array.VariableType;
            base.RenderParameters(stream);
        }
    }
}
