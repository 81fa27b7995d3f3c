using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Writes a value into the element Index of a global memory array: parameter 0 is the
    /// element's address, 1 the array's format, 2 the value.
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [ElItemLocalization(ElCulture.En, "Write an element of a Global Array")]
    [ElItemLocalization(ElCulture.Ru, "Записать элемент Глобального Массива")]
    [XmlType(TypeName = "UserDataManaged_Write_Array")]
    public class SwiftElExtFuncWriteArray : SwiftElFuncPackDataUdVariable
    {
        public SwiftElExtFuncWriteArray()
            : base(SwiftExFunID.ValueToUserData)
        {
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Params[2].ParamValue = 0;
            // ResetProperty is repeated in the Value setter because Value replaces the Params[2]
            // object.
            ResetProperty("Value", 2, this);
        }

        /// <summary>
        /// Index is a fixed element number. The register-indexed form is
        /// SwiftElExtFuncWriteArrayVarIdx.
        /// </summary>
        [XmlAttribute]
        public uint Index { get; set; }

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
            var array = (SwiftElGlobalMemoryArray)this.GetConfiguration().GlobalVariables[Variable];
            // Same formula as the read: address 200, element size 2 and Index 5 give 210. Anything
            // past 65535 wraps.
            Params[0].ParamValue = (uint)(ushort)(array.Address + Index * array.GetElementSize());
            Params[1].ParamValue = (uint)array.VariableType;
            base.RenderParameters(stream);
        }
    }
}
