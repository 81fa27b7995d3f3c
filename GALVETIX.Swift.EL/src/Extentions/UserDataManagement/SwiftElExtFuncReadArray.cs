using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Reads the element Index of a global memory array into a register: parameter 0 is the
    /// element's address, 1 the array's format, 2 the register.
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Read an element of a Global Array")]
    [ElItemLocalization(ElCulture.Ru, "Прочитать элемент Глобального Массива")]
    [XmlType(TypeName = "UserDataManaged_Read_Array")]
    public class SwiftElExtFuncReadArray : SwiftElFuncPackDataUdVariable
    {
        public SwiftElExtFuncReadArray()
            : base(SwiftExFunID.ValueFromUserData)
        {
            // These two are placeholders. RenderParameters overwrites them from the selected array
            // each time.
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Register = TGlobalRWVariable.UserVariable1;
        }

        [XmlAttribute]
        public uint Index { get; set; }

        [XmlAttribute]
        public TGlobalRWVariable Register
        {
            // Only the low byte of parameter 2 holds the register. A null value reads as register
            // 0.
            get { return (TGlobalRWVariable)(byte)(Params[2].ParamValue ?? 0u); }
            set
            {
                Params[2].ParamValue = (uint)(byte)value;
                OnPropertyChanged("Register");
            }
        }

        public override void RenderParameters(Stream stream)
        {
            // The cast throws InvalidCastException if Variable names a plain global variable
            // instead of an array.
            var array = (SwiftElGlobalMemoryArray)this.GetConfiguration().GlobalVariables[Variable];
            // Element address = array address + Index * element size, cut to 16 bits. For example,
            // address 100, size 4 and Index 3 give 112. The sum wraps past 65535.
            Params[0].ParamValue = (uint)(ushort)(array.Address + Index * array.GetElementSize());
            Params[1].ParamValue = (uint)array.VariableType;
            base.RenderParameters(stream);
        }
    }
}
