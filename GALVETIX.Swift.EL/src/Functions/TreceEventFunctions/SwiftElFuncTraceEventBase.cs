/*
 * Gives trace-event actions the TraceEvent function id and a Control setting that defaults to
 * AddToReport. Derived classes shift Control into bits 5–7 of their opcode byte.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;

namespace GALVETIX.Swift.EL.Functions.TreceEventFunctions
{
    public abstract class SwiftElFuncTraceEventBase : SwiftElFunction
    {
        protected SwiftElFuncTraceEventBase()
            :
            base(SwiftFunID.TraceEvent)
        {
        }

        private TControl _control = TControl.AddToReport;
        [XmlAttribute("Control")]
        public TControl Control
        {
            get { return _control; }
            set
            {
                _control = value;
                OnPropertyChanged("Control");
            }
        }
    }
}
