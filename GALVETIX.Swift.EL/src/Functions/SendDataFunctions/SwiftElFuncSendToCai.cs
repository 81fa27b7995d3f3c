/*
 * Sets up the three leading parameters of a send-to-radio function (CAI, radio ID and port) with
 * defaults. CAI and RadioID are exposed as parameter objects tied to this function under their
 * property names. Port is read and written as a bare number in slot 2, so subclasses start their
 * own parameters at slot 3.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
    /// <summary>
    /// Base of the functions that send to a radio over the air: parameter 0 is the CAI, 1 the
    /// radio ID, 2 the port; subclasses use the slots from 3 on.
    /// </summary>
    public abstract class SwiftElFuncSendToCai : SwiftElFincEx
    {
        protected SwiftElFuncSendToCai(SwiftExFunID funSubId, int nParamCount)
            : base(funSubId, nParamCount)
        {
            Params[0].ParamValue = Objects.Validation.MOTOtrbo.DefaultCai;
            Params[1].ParamValue = 0u;
            Params[2].ParamValue = Objects.Validation.MOTOtrbo.DefaultServerSwiftPort;
            // Port is left unbound; it is reached only as a number through ParamValue.
            ResetProperty("CAI", 0, this);
            ResetProperty("RadioID", 1, this);
        }

        public SwiftElParam CAI
        {
            get { return Params[0]; }
            set
            {
                // Assigning replaces the whole parameter object, so ResetProperty runs again to
                // tie the new one to slot 0.
                Params[0] = value;
                ResetProperty("CAI", 0, this);
                OnPropertyChanged("CAI");
            }
        }

        public SwiftElParam RadioID
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("RadioID", 1, this);
                OnPropertyChanged("RadioID");
            }
        }

        [XmlAttribute]
        public ushort Port
        {
            // A null value reads as port 0, and the cast keeps only the low 16 bits, e.g. 70000
            // reads as 4464.
            get { return (ushort)(Params[2].ParamValue ?? 0u); }
            set
            {
                Params[2].ParamValue = value;
                OnPropertyChanged("Port");
            }
        }
    }
}
