/*
 * Emits a three-step sequence that applies a single-bit operation to a global variable held in
 * external memory. The variable's value is read into a working register, the bit operation runs on
 * that register, and the result is written back to the variable. All three steps share the same
 * register, m_operationRegister, so whatever that register held before is overwritten. The steps
 * are rendered into one stream in that order; reordering them would operate on or store a stale
 * value.
 */
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Attributes.References;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;
using GALVETIX.Swift.EL.Objects.Validation;
using System.IO;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Extentions.UserDataManagement
{
    /// <summary>
    /// Exposes the variable name, bit operation, working register and bit number as XML attributes,
    /// and turns them into helper functions only at render time.
    /// </summary>
    [ElGroup(ElGroup.Actions, ElGroup.ArithmeticalOperations)]
    [ElItemLocalization(ElCulture.En, "Bitwise Operations with numerical values of Global Variables", "")]
    [ElItemLocalization(ElCulture.Ru, "Битовые Операции с числовыми значениями Глобальных Переменных", "")]

    [XmlType(TypeName = "BitArithmetic_ExtMemory")]
    public class SwiftElFuncUmBitControl : SwiftElFunction
    {
        #region Конструкторы

        #endregion

        #region Свойства

        //--------------------------------------------------------------
        // Выполняемая битовая операция
        //--------------------------------------------------------------
        private BitArithmeticWConst m_action;
        //--------------------------------------------------------------
        // Регистр хранения внешней переменной
        //--------------------------------------------------------------
        private TGlobalRWVariable m_operationRegister = TGlobalRWVariable.UserVariable4;
        //--------------------------------------------------------------
        // Параметр конкретной математической операции (номер бита)
        //--------------------------------------------------------------
        private uint m_param;
        //--------------------------------------------------------------

        //--------------------------------------------------------------
        // Короткое имя ПО внешней области памяти
        //--------------------------------------------------------------
        private string m_extMemVariable;
        //--------------------------------------------------------------

        #endregion

        #region Свойства

        [XmlAttribute]
        [GlobalVariableReference]
        public string ExtMemVariable
        {
            get { return m_extMemVariable; }
            // Each assignment raises a change notification and immediately reports the reference
            // check for the new name; Validate repeats the same check.
            set
            {
                m_extMemVariable = value;
                OnPropertyChanged("ExtMemVariable");
                OnValidated(SwiftElValidationHelper.ValidateVariableRef(this, "ExtMemVariable", m_extMemVariable));
            }
        }
        /// <summary>
        /// Passed unchanged as the Action of the SwiftElFuncBitArithmeticWConst built in
        /// RenderParameters.
        /// </summary>
        [XmlAttribute]
        public BitArithmeticWConst Action
        {
            get { return m_action; }
            set
            {
                m_action = value;
                OnPropertyChanged("Action");
            }
        }
        /// <summary>
        /// Working register shared by the read, the bit operation and the write-back; it defaults
        /// to UserVariable4.
        /// </summary>
        [XmlAttribute]
        public TGlobalRWVariable OperationRegister
        {
            get { return m_operationRegister; }
            set
            {
                m_operationRegister = value;
                OnPropertyChanged("OperationRegister");
            }
        }
        /// <summary>
        /// Stored in m_param and handed to the bit operation as its Bit value.
        /// </summary>
        [XmlAttribute]
        public uint Bit
        {
            get { return m_param; }
            set
            {
                m_param = value;
                OnPropertyChanged("Bit");
            }
        }
        //--------------------------------------------------------------

        #endregion

        #region Методы

        public override void RenderParameters(Stream stream)
        {
            //--------------------------------------------------------------
            // Запись значения внешней переменной во временный регистр
            //--------------------------------------------------------------
            var glVariable = this.GetConfiguration().GlobalVariables[m_extMemVariable];
            // The global variable found by the name in m_extMemVariable builds the read helper,
            // which targets the working register.
            SwiftElExtFuncGetVariable getVar = glVariable.ElFunGet(m_operationRegister);
            // Each helper gets this function's parent before rendering, so it sits under the same
            // parent as this function when its own RenderParameters runs.
            getVar.SetParent(GetParent());
            getVar.RenderParameters(stream);
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Действия над значением временного регистра
            //--------------------------------------------------------------
            SwiftElFuncBitArithmeticWConst action = new SwiftElFuncBitArithmeticWConst
            {
                Variable = m_operationRegister,
                Action = m_action,
                Bit = m_param
            };
            action.SetParent(GetParent());
            // Applies the operation to the register that the read step has just filled.
            action.RenderParameters(stream);
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Запись значения временного регистра во внешнюю переменную
            //--------------------------------------------------------------
            SwiftElExtFuncSetVariable setVar = glVariable.ElFunSet(m_operationRegister);
            // Built by the same global variable object, so the value goes back to the location it
            // was read from.
            setVar.SetParent(GetParent());
            // Rendered last, after the bit operation has updated the register.
            setVar.RenderParameters(stream);
            //--------------------------------------------------------------
        }

        /// <summary>
        /// Returns only the base result; the external-variable check is delivered through
        /// OnValidated and is not merged into the returned object.
        /// </summary>
        public override ValidationObjectInfo Validate()
        {
            //--------------------------------------------------------------
            // Инициализируем объект сохранения информации о ошибках валидации
            // Заполняем его данными родительской функции
            //--------------------------------------------------------------
            ValidationObjectInfo thisResult = base.Validate();
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Проверяем ссылку на переменную внешней памяти
            //--------------------------------------------------------------
            OnValidated(SwiftElValidationHelper.ValidateVariableRef(this, "ExtMemVariable", m_extMemVariable));
            //--------------------------------------------------------------

            //--------------------------------------------------------------
            // Возвращаем результат валидации базового класса
            //--------------------------------------------------------------
            return thisResult;
            //--------------------------------------------------------------
        }

        #endregion
    }
}
