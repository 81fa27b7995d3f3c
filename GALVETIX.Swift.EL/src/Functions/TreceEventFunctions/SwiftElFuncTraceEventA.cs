/*
 * Base for trace-event actions: it fixes the function id to TraceEvent and adds a Control setting,
 * AddToReport by default, serialized as the Control attribute.
 */
using GALVETIX.Swift.EL.Enums;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
  public abstract class SwiftElFuncTraceEventA : SwiftElFunction
  {
    private TControl _control = TControl.AddToReport;

    [XmlAttribute("Control")]
    public TControl Control { get { return _control; } set { _control = value; OnPropertyChanged("Control"); } }

    protected SwiftElFuncTraceEventA()
      : base(SwiftFunID.TraceEvent)
    {
    }
  }
}
