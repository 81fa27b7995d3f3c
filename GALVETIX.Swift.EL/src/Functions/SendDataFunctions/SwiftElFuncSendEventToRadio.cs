/*
 * Describes a send-event-to-radio action whose five settings live in the base class's Params
 * array, which is sized by the 5 passed to the base constructor. CAI, RadioID and Port occupy
 * slots 0 to 2, the data function slot 3 and the event code slot 4. Each property reads and writes
 * its slot directly, so these slot numbers must stay in step with that count.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Attributes;

namespace GALVETIX.Swift.EL.Functions.SendDataFunctions
{
  [ElGroup(ElGroup.Actions, ElGroup.ActionsForSendingData)]
  [ElItemLocalization(ElCulture.En, "Send Event to Radio", "Send Event to Radio")]
  [ElItemLocalization(ElCulture.Ru, "Послать событие на заданное Радио", "Отправить событие на Радио")]
  [XmlType(TypeName = "Event_Send_RemoteRadio")]
  public class SwiftElFuncSendEventToRadio : SwiftElFincEx
  {
    #region Supporting structures

    /// <summary>
    /// Event codes are kept as uint in Params[4] and cast back to this byte-sized enum by the Event
    /// getter.
    /// </summary>
    public enum TEventID : byte
    {
      UserEvent1 = 0x10,
      UserEvent2 = 0x11,
      UserEvent3 = 0x12,
      UserEvent4 = 0x13,
      VarLenDebugData = 0x94
    }

    #endregion

    /// <summary>
    /// Assigning a new parameter hooks its PropertyChanged, so edits inside it are raised as a
    /// change of this property; assigning null leaves the slot empty with no handler.
    /// </summary>
    public Objects.SwiftElParam CAI { get { return Params[0]; } set { Params[0] = value; if (value!=null) value.PropertyChanged += (sender, args) => OnPropertyChanged("CAI"); } }
    public Objects.SwiftElParam RadioID { get { return Params[1]; } set { Params[1] = value; if (value != null) value.PropertyChanged += (sender, args) => OnPropertyChanged("RadioID"); } }
    public Objects.SwiftElParam Port { get { return Params[2]; } set { Params[2] = value; if (value != null) value.PropertyChanged += (sender, args) => OnPropertyChanged("Port"); } }
    public SwiftElFuncSendTxBufToRadio.DataFunction Function
    {
      get { return (SwiftElFuncSendTxBufToRadio.DataFunction)Params[3].ParamValue.Value; }
      set { Params[3].ParamValue = (uint)value; OnPropertyChanged("Function"); }
    }

    [XmlAttribute("Event")]
    public TEventID Event
    {
      get { return (TEventID)Params[4].ParamValue.Value; }
      set { Params[4].ParamValue = (uint)value; OnPropertyChanged("Event"); }
    }

    public SwiftElFuncSendEventToRadio()
      : base(SwiftExFunID.SendEventToRadio, 5)
    {
      // The initial parameters made by the base constructor are hooked here, because the property
      // setters that would hook them are not used for these defaults.
      CAI.PropertyChanged += (sender, args) => OnPropertyChanged("CAI");
      RadioID.PropertyChanged += (sender, args) => OnPropertyChanged("RadioID");
      Port.PropertyChanged += (sender, args) => OnPropertyChanged("Port");
      // Defaults go through the setters, so slots 3 and 4 hold values before anything reads them.
      Function = SwiftElFuncSendTxBufToRadio.DataFunction.SingleData;
      Event = TEventID.UserEvent1;
    }
  }
}
