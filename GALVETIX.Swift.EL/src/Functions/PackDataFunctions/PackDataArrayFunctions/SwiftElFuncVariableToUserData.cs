/*
 * Defines an obsolete action that writes one global variable into the user data buffer. The base
 * receives the ValueToUserData ID, and the variable is kept in Params[2].Variable.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.PackDataFunctions.PackDataArrayFunctions
{
    [XmlType(TypeName = "UserData_Write_Variable")]
    [ElGroup(ElGroup.Actions, ElGroup.ObsoleteActions)]
    [ElItemLocalization(ElCulture.En, "Load a Global Variable in the data buffer, starting at the specified offset")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить значение Глобальной Переменной в буфер данных, начиная с указанного смещения")]
    public class SwiftElFuncVariableToUserData : SwiftElFuncPackDataArrayBase
    {
        [XmlAttribute]
        public TGlobalVariable Variable
        {
            // This reads .Value, so the getter throws if Params[2].Variable has no value.
            get { return Params[2].Variable.Value; }
            set
            {
                Params[2].Variable = value;
                OnPropertyChanged();
            }
        }

        public SwiftElFuncVariableToUserData() : base(SwiftElFincEx.SwiftExFunID.ValueToUserData)
        {
            // Setting this in the constructor means the getter never throws on a freshly built
            // instance.
            Variable = TGlobalVariable.UserVariable1;
        }
    }
}
