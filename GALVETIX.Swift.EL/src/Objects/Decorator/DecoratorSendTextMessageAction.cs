/*
 * Wraps one send-text function object as an editable decorator action. The constructor creates the
 * object with defaults, the XML-bound properties read and write its fields directly, and GetObject
 * hands out that same instance. Each setter writes only when the value differs, then raises a
 * change notification named after the property.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlType(TypeName = "DecoratorSendTextMessageAction")]
    public class DecoratorSendTextMessageAction : DecoratorActions, IModels
    {
       
        SwiftElFuncSendTms sendText;

        public DecoratorSendTextMessageAction()
        {
            // With these defaults a new action reads as Radios mode, because the CAI is 12, and it
            // is addressed to radio 1.
            sendText = new SwiftElFuncSendTms();
            sendText.Text = "Sample text";
            sendText.RadioId = 1;
            sendText.Cai = 12;
        }
        #region Properties

        private string _name = string.Empty;

        [XmlAttribute("Name")]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (_name != value)
                {
                    this._name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        private Enums.EnumSendTextCondition cond;

        [XmlAttribute("SendText")]
        public Enums.EnumSendTextCondition SendText
        {
            get
            {
               // The mode is derived from CAI on every read: 0xE1 (a group CAI) means RadioGroup and
               // any other value means Radios. The read also updates the cached field that the setter compares
               // against.
               return cond = sendText.Cai == 0xE1 ? Enums.EnumSendTextCondition.RadioGroup : Enums.EnumSendTextCondition.Radios;
            }
            set
            {
                if (value != cond)
                {
                    cond = value;
                    // Radios writes 0x0C, which equals the default CAI of 12, and RadioGroup
                    // writes 0xE1.
                    sendText.Cai = value == Enums.EnumSendTextCondition.Radios ? (byte)0x0C : (byte)0xE1;
                    this.OnPropertyChanged("SendText");
                }
            }
        }

        /// <summary>
        /// RadioId is stored as uint and the casts reinterpret the bits, so writing -1 stores
        /// 4294967295, and reading that back gives -1 again.
        /// </summary>
        [XmlAttribute("Number")]
        public int Number
        {
            get
            {
                return (int)sendText.RadioId;
            }
            set
            {
                if (value != (int)sendText.RadioId)
                {
                    sendText.RadioId = (uint)value;
                    this.OnPropertyChanged("Number");
                }
            }
        }

        [XmlAttribute("Message")]
        public string PrintTextAction
        {
           get
            {
                return sendText.Text;
            }
            set
            {
                if (value != sendText.Text)
                {
                    sendText.Text = value;
                    this.OnPropertyChanged("PrintTextAction");
                }
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// The array holds the live function object rather than a copy, so property changes made
        /// after this call show through it.
        /// </summary>
        public override SwiftElFunction[] GetObject()
        {
            return new SwiftElFunction[] { sendText };
        }

        /// <summary>
        /// Routes through the Name property, so a rename made through IModels also raises the
        /// change notification.
        /// </summary>
        void IModels.Name(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Uses string ==, which is an exact, case-sensitive ordinal comparison.
        /// </summary>
        public override bool CheckName(string name)
        {
            return this.Name == name;
        }

        public override string GetName()
        {
            return Name;
        }

        #endregion
    }
}
