/*
 * Adds a beacon state report to a configuration. On report-sending radio status broadcasts, a
 * handler packs the beacon major and minor into one user variable and traces it with the RSSI as
 * an indoor data event.
 */
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;

namespace GALVETIX.Swift.EL.Modules.Bcon
{
    [XmlType("iBeacon.StateReport")]
    public class SwiftElBconReportModule : SwiftElConfigurationModule
    {
        /// <summary>
        /// Defaults to true, so when the attribute is absent, reports go out even when no beacon is
        /// seen.
        /// </summary>
        bool m_reportIfNoBeacons = true;

        public const string iBeaconStateReport = "iBeacon.StateReport";

        /// <summary>
        /// Тип события
        /// </summary>
        [XmlIgnore]
        public override string TypeName
        {
            get
            {
                return iBeaconStateReport;
            }
        }

        [XmlAttribute]
        public bool ReportIfNoBeacons
        {
            get
            {
                return m_reportIfNoBeacons;
            }
            set
            {
                // Raises ReportIfNoBeacons on every set, whether or not the value changed.
                m_reportIfNoBeacons = value;
                OnPropertyChanged("ReportIfNoBeacons");
            }
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            SwiftElBconModule bconModule = SwiftElBconModule.GetInstance(cfg);

            // Makes sure the beacon module's major, minor and RSSI variables exist in cfg before
            // the handler reads them.
            bconModule.IncludeInternal(cfg);

            // The major goes into the upper 16 bits and the minor into the lower 16 bits. For
            // example, major 3 and minor 5 give 3 × 65536 = 196608, then OR 5 = 196613.
            var reportHandler = new SwiftElHandler
            {
                Name = iBeaconStateReport,
                SwiftConditions =
                {
                    new SwiftElConditionReasonOfEvent
                    {
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Reason = EventReason.ReportSending
                    }
                },
                SwiftFuns =
                {
                    TGlobalRWVariable.UserVariable1.ElFunSet(bconModule.BeaconMajor),
                    TGlobalRWVariable.UserVariable1.ElFunMult(65536u),
                    TGlobalRWVariable.UserVariable1.ElFunOr(bconModule.BeaconMinor),
                    new SwiftElFuncTraceUserEventW2VarParam
                    {
                        Event = SwiftElFuncTraceUserEventW2VarParam.EventW2Variable.IndoorData,
                        Param1 = TGlobalRWVariable.UserVariable1,
                        Param2 = bconModule.BeaconRssi,
                    }
                }
            };

            if (!ReportIfNoBeacons)
            {
               // With the flag off, the module's has-beacons condition is added, so no report is
               // sent while no beacon is present.
               reportHandler.SwiftConditions.Add(bconModule.ElConHasBeacons());
            }

            // Registered among the radio status broadcast handlers, not in SwiftHandlersPool as
            // the event module does.
            cfg.RadioStatusBrdcstHandlers.Add(reportHandler);
            return cfg;
        }
    }
}
