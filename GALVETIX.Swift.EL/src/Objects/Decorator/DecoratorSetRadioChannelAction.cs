/*
 * Wraps one set-channel function so that its zone and channel can be edited through XML-serialized
 * properties, with a change notification on each edit. GetObject hands that same function instance
 * to the caller in a one-element array. Name is the only state kept outside the function.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// An action that switches to a zone and channel.
    /// </summary>
    [XmlType(TypeName = "DecoratorSetRadioChannelAction")]
    public class DecoratorSetRadioChannelAction : DecoratorActions, IModels
    {

        /// <summary>
        /// The one function instance behind ZoneID and RadioID; GetObject returns it without
        /// copying, so later edits reach any array already handed out.
        /// </summary>
        SwiftElFuncSetChannel setChannel;

        public DecoratorSetRadioChannelAction()
        {
            // Zone and channel are not set here, so both start at the function's own defaults.
            setChannel = new SwiftElFuncSetChannel();           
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

        [XmlAttribute("ZoneID")]
        public int ZoneID
        {
            get
            {
                // The ushort widens to int, so reads always fall in 0..65535; writing 70000 reads
                // back 4464.
                return setChannel.Zone;
            }
            set
            {
                // Values are cast to ushort, so anything outside 0..65535 wraps. The change is
                // raised even when the value is the same.
                setChannel.Zone = (ushort)value;
                this.OnPropertyChanged("ZoneID");
            }
        }

        /// <summary>
        /// Despite its name, RadioID stores the channel number.
        /// </summary>
        [XmlAttribute("RadioID")]
        public int RadioID
        {
            get
            {
                return setChannel.Channel;
            }
            set
            {
                // As with ZoneID, the write wraps through ushort and notifies without comparing
                // first.
                setChannel.Channel = (ushort)value;
                this.OnPropertyChanged("RadioID");
            }
        }

        #endregion

        #region Methods

        public override SwiftElFunction[] GetObject()
        {
            return new SwiftElFunction[] { setChannel };
        }

        void IModels.Name(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The string == operator is ordinal and case-sensitive, so "Ch1" and "ch1" do not match.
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
