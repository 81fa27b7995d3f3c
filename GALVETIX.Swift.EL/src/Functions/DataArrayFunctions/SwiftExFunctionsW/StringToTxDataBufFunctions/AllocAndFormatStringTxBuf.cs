/*
 * Defines an action that holds a text string and six variable parameters for loading formatted
 * text into the transmit data buffer. The variables sit in base Params slots 1 through 6, and the
 * text is kept in the XML element's body through Data. Each property setter stores the value,
 * calls ResetProperty with the property name and slot, then raises a change notification. Data is
 * also validated after each assignment.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;
using GALVETIX.Swift.EL.Config.Functions.DataArrayFunctions.SwiftExFunctionsW;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Functions.DataArrayFunctions.SwiftExFunctionsW.StringToTxDataBufFunctions
{
    [XmlType(TypeName = "TxData_Alloc_And_Load_FormattedString")]
    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithTheData)]
    [ElItemLocalization(ElCulture.En, "Load the value of a Global Variable in the data buffer, starting at the current offset")]
    [ElItemLocalization(ElCulture.Ru, "Загрузить значение Глобальной Переменной в буфер данных, начиная с текущего смещения")]
    public class AllocAndFormatStringTxBuf : SwiftElFuncStringToTxDataBuf
    {
        /// <summary>
        /// The base receives this function's ID and the number 7. This class itself only uses
        /// Params indices 1 to 6.
        /// </summary>
        public AllocAndFormatStringTxBuf()
            : base(SwiftElFuncExWData.SwiftExFunID.AllocAndFormatStringTxBuf, 7)
        {
            // The defaults are assigned through the setters, so each one also goes through
            // ResetProperty and notification. The defaults are four user variables followed by two
            // timer counters.
            Variable1 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.UserVariable1 };
            Variable2 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.UserVariable2 };
            Variable3 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.UserVariable3 };
            Variable4 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.UserVariable4 };
            Variable5 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.TimerCounter1 };
            Variable6 = new SwiftElParam { Variable = Enums.GlobalVariable.TGlobalVariable.TimerCounter2 };
        }

        public SwiftElParam Variable1
        {
            get { return Params[1]; }
            set
            {
                // Params[1] backs Variable1. The slot number passed to ResetProperty must match
                // this index.
                Params[1] = value;
                ResetProperty("Variable1", 1, this);
                OnPropertyChanged();
            }
        }

        public SwiftElParam Variable2
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("Variable2", 2, this);
                OnPropertyChanged();
            }
        }

        public SwiftElParam Variable3
        {
            get { return Params[3]; }
            set
            {
                Params[3] = value;
                ResetProperty("Variable3", 3, this);
                OnPropertyChanged();
            }
        }

        public SwiftElParam Variable4
        {
            get { return Params[4]; }
            set
            {
                Params[4] = value;
                ResetProperty("Variable4", 4, this);
                OnPropertyChanged();
            }
        }

        public SwiftElParam Variable5
        {
            get { return Params[5]; }
            set
            {
                Params[5] = value;
                ResetProperty("Variable5", 5, this);
                OnPropertyChanged();
            }
        }

        public SwiftElParam Variable6
        {
            get { return Params[6]; }
            set
            {
                Params[6] = value;
                ResetProperty("Variable6", 6, this);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The field starts empty rather than null, so Data can be read before it is ever set.
        /// </summary>
        private string _data = string.Empty;

        /// <summary>
        /// XmlText writes the string as the element's inner text, not as an attribute.
        /// </summary>
        [XmlText]
        public string Data
        {
            get { return _data; }
            set
            {
                _data = value;
                OnPropertyChanged();
                // The validation result is reported under the name "Data" after the change
                // notification.
                OnValidated(new ValidationPropertyInfo("Data", _data.ValidateString()));
            }
        }
    }
}
