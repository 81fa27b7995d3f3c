/*
 * Emits a read of one global variable's value into a chosen register. Before rendering, the named
 * variable is looked up in the configuration, and its address and type are copied into the first
 * two parameters. The third parameter holds the target register. The base class then writes all
 * parameters to the stream.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using static GALVETIX.Swift.EL.Functions.SwiftElFincEx;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithUserData)]
    [XmlType(TypeName="UserDataManaged_Read_Variable")]
    public class SwiftElExtFuncGetVariable: SwiftElFuncPackDataUdVariable
    {
        #region Конструкторы

        /// <summary>
        /// Starts with address and type at zero and the register at UserVariable1; each run of
        /// RenderParameters overwrites the first two from the configuration.
        /// </summary>
        public SwiftElExtFuncGetVariable()
            : base(SwiftExFunID.ValueFromUserData)
        {
            // Адрес переменной, SizeOf, куда сохранить
            Params[0].ParamValue = 0;
            Params[1].ParamValue = 0;
            Register = TGlobalRWVariable.UserVariable1;
        }

        #endregion

        #region Свойства

        [XmlAttribute("Register")]
        public TGlobalRWVariable Register
        {
            // The register is kept in Params[2] as a single byte, so the getter narrows back
            // through byte before converting to the enum.
            get { return (TGlobalRWVariable)(byte)(uint) Params[2].ParamValue; }
            set 
            { 
                // Only the low byte of the enum value is stored, so the getter can read it back
                // unchanged.
                Params[2].ParamValue = (uint) (byte) value;
                OnPropertyChanged("Register");
            }
        }

        #endregion

        #region Методы

        public override void RenderParameters(Stream stream)
        {
            //--------------------------------------------------------------
            // Получаем информацию о глобальной переменной
            //--------------------------------------------------------------
            var variable = this.GetConfiguration().GlobalVariables[Variable];
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Записываем параметры для ее чтения
            //--------------------------------------------------------------
            Params[0].ParamValue = (uint) (ushort) variable.Address;
            // Params[0] received the address cut to its low 16 bits by the ushort cast, for
            // example 0x12345 becomes 0x2345. Both values must be set before
            // base.RenderParameters, which writes the parameters out.
            Params[1].ParamValue = (uint) variable.VariableType;
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Вызываем родительский метод построения выходного потока
            //--------------------------------------------------------------
            base.RenderParameters(stream);
            //--------------------------------------------------------------
        }

        #endregion

    }
}
