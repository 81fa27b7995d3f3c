/*
 * Named decorator that supplies one trace-event function, preset to report a crash-detected event
 * and transmit it at once. The event is exposed as a string so it can be stored as an XML
 * attribute. The function itself stays private and is returned by GetObject in the same array on
 * each call.
 */
using GALVETIX.Swift.EL.Functions;
using System.Xml.Serialization;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;

namespace GALVETIX.Swift.EL.Objects.Decorator.Actions
{
  [XmlType(TypeName = "DecoratorSendEmergancyRALNENEX")]
  public class DecoratorSendEmergancyRALNENEX : DecoratorActions, IModels
  {
    private string _name = string.Empty;
    private SwiftElFuncTraceEvent emergency;
    private SwiftElFunction[] swiftElFunction;

    [XmlAttribute("Name")]
    public string Name
    {
      get { return _name; }
      set
      {
        if (_name != value)
        {
          _name = value;
          OnPropertyChanged("Name");
        }
      }
    }

    [XmlAttribute("Event")]
    public string Event
    {
      get
      {
        // Gives the enum name of the wrapped function's event, e.g. "CrashDetected" by default.
        return emergency.Event.ToString();
      }
      set
      {
        // Compared as text, so assigning the current name neither re-parses nor raises a change.
        if (value != emergency.Event.ToString())
        {
          emergency.Event = SwiftElFuncTraceEventTryParse.Cheked(value);
          OnPropertyChanged("Event");
        }
      }
    }

    private bool onMulty = false;
    [XmlAttribute("MultyTask")]
    public bool MultyTask
    {
      get { return onMulty; }
      set
      {
        if (value != onMulty)
        {
          onMulty = value;
          OnPropertyChanged("MultyTask");
        }
      }
    }

    public DecoratorSendEmergancyRALNENEX()
    {
      // The function must exist before Event is read or set. XmlSerializer runs this constructor
      // before applying attributes, so a stored Event overrides the crash default.
      emergency = new SwiftElFuncTraceEvent();
      emergency.Event = EL.Enums.SwiftEvents.TEvent.CrashDetected;
      emergency.Control = TControl.AddToReportAndImmediatelyTransmit;
      swiftElFunction = new[] { emergency };
    }

    public override SwiftElFunction[] GetObject()
    {
      return swiftElFunction;
    }

    void IModels.Name(string name)
    {
      Name = name;
    }

    public override bool CheckName(string name)
    {
      return Name == name;
    }

    public override string GetName()
    {
      return Name;
    }
  }
}
