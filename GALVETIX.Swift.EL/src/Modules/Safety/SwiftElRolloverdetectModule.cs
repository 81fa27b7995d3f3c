/*
 * Builds the rollover handlers, which follow the same layout as man-down detection but report an
 * extended Rollover event. One accelerometer handler starts the action with the guard interval
 * times 1000 when the reference-axis tilt is greater than ThresholdAngle and the timeline state
 * equals 0. A second accelerometer handler stops the action when the tilt is at or below the
 * threshold. Action.IncludeInternal runs first, and the handlers are then built from the action's
 * TimelineState and its stop function.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.Mototrbo;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    [XmlType("Rolloverdetect")]
    public class SwiftElRolloverdetectModule : SwiftElEventModule, IEnableDebugOutput
    {
        #region Module

        [XmlIgnore]
        public override string TypeName
        {
            get { return Rolloverdetect; }
        }

        /// <summary>
        /// Defaults are a guard interval of 45, which is passed as 45000, and a tilt threshold of
        /// 60.
        /// </summary>
        private uint m_guardInterval = 45;
        private ushort m_thresholdAngle = 60;

        [XmlAttribute]
        public ushort ThresholdAngle
        {
            get { return m_thresholdAngle; }
            set
            {
                if (m_thresholdAngle != value)
                {
                    m_thresholdAngle = value;
                    OnPropertyChanged("ThresholdAngle");
                }
            }
        }

        [XmlAttribute]
        public ushort GuardInterval
        {
            get { return (ushort) m_guardInterval; }
            set
            {
                if (m_guardInterval != value)
                {
                    m_guardInterval = SwiftElTimeStepMoule.NormalizeTimeValue(value);
                    OnPropertyChanged("GuardInterval");
                }
            }
        }

        #endregion

        #region IEnableDebugOutput

        private bool m_enableDebugOutput;

        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput != value)
                {
                    m_enableDebugOutput = value;
                    OnPropertyChanged("EnableDebugOutput");
                }
            }
        }

        /// <summary>
        /// This gives Rolloverdetect.Debug, a name distinct from the man-down debug name. When both
        /// modules enable debug output, each adds its own handler, and both show the reference tilt
        /// in region 2.
        /// </summary>
        private static readonly string m_debugHandlerName = string.Format("{0}.Debug", Rolloverdetect);

        /// <summary>
        /// Because this handler is static, one instance is shared by all Rolloverdetect modules and
        /// every configuration it is added to.
        /// </summary>
        private static readonly SwiftElHandler m_debugHandler = new SwiftElHandler
        {
            Name = m_debugHandlerName,
            SwiftFuns =
            {
                SwiftElConfigurationModule.PrintElDebug,
                new SwiftElFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region2,
                    Param = TGlobalVariable.TiltRef,
                    Text = "Tilt: %d"
                }
            }
        };

        #endregion IEnableDebugOutput

        #region Constants

        public const string Rolloverdetect = "Rolloverdetect";

        #endregion

        public override bool CanTraceState()
        {
            return true;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            // The event is an extended event rather than a SwiftEvents entry. It is still added to
            // the report and transmitted immediately.
            TraceEvent(new SwiftElFuncTraceExtendedEvent
            {
                Event = SwiftElFuncTraceExtendedEvent.ExtendedEvents.Rollover,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            Action.IncludeInternal(cfg);

            // The tilt must be greater than the threshold and the timeline state must equal 0.
            // With the default 60, a reading of 60 fails here but matches the reset handler below.
            var venue = new SwiftElHandler
            {
                Name = CresteStrongName("ExceedAngleHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionLogicalTilt
                    {
                        Axis = SwiftElConditionLogicalTilt.TAxis.Ref,
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                        Tilt = m_thresholdAngle
                    },
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = new SwiftElVarParam
                        {
                            ExtVariable = Action.TimelineState
                        },
                        Operation =
                            SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new SwiftElParam
                        {
                            ParamValue = 0
                        }
                    }
                }
            };

            // The guard interval is turned into the value passed to Action.Start by multiplying it
            // by 1000.
            Action.Start(venue, m_guardInterval*1000);

            IncludeConditions(cfg, venue);

            // The <= check is the exact complement of the > check above, so a tilt at the
            // threshold already stops the action.
            var venueReset = new SwiftElHandler
            {
                Name = CresteStrongName("NormalAngleHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionLogicalTilt
                    {
                        Axis = SwiftElConditionLogicalTilt.TAxis.Ref,
                        Operation =
                            SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                        Tilt =
                            m_thresholdAngle
                    }
                },
                SwiftFuns =
                {
                    Action.ElFunStop()
                }
            };

            cfg.SwiftAccelerometerHandlers.Add(venue);
            cfg.SwiftAccelerometerHandlers.Add(venueReset);

            if (m_enableDebugOutput)
            {
                // This adds the shared debug handler only if no handler in the accelerometer list
                // already carries its name.
                if (cfg.SwiftAccelerometerHandlers.Count(h => h.Name.Equals(m_debugHandlerName)) == 0)
                {
                    cfg.SwiftAccelerometerHandlers.Add(m_debugHandler);
                }

            }

            return cfg;
        }
    }
}
