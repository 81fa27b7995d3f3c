/*
 * Adds one handler to cfg.RadioStatusBrdcstHandlers. When the event reason equals ReportSending,
 * the handler traces the input-pin and output-pin events with TControl.AddToReport. The module has
 * no settable properties, so what it renders depends only on cfg.
 */
#region

using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;
using GlobalVariable = GALVETIX.Swift.EL.Enums.GlobalVariable;

#endregion

namespace GALVETIX.Swift.EL.Modules.Telemetry
{
    [XmlType(TelemetryReport)]
    public class SwiftElTelemetryReportModule : SwiftElConfigurationModule
    {
        public const string TelemetryReport = "TelemetryReport";
        [XmlIgnore]
        public override string TypeName
        {
            get { return TelemetryReport; }
        }
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // The trace functions are listed input pins first, then output pins. The handler goes
            // only into the radio status broadcast list, not into SwiftHandlersPool.
            var handler = new SwiftElHandler
            {
                Name = CreateStrongName("Handler"),
                SwiftConditions =
                {
                    new SwiftElConditionReasonOfEvent
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = GlobalVariable.EventReason.ReportSending
                    }
                },
                SwiftFuns =
                {
                    new SwiftElFuncTraceEvent
                    {
                        Event = SwiftEvents.TEvent.InputPin,
                        Control = TControl.AddToReport
                    },new SwiftElFuncTraceEvent
                    {
                        Event = SwiftEvents.TEvent.OutputPin,
                        Control = TControl.AddToReport
                    }
                }
            };
            cfg.RadioStatusBrdcstHandlers.Add(handler);
            return cfg;
        }
    }
}
