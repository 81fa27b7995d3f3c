/*
 * Builds the man-down handlers. An accelerometer handler starts the module's action with the guard
 * interval times 1000 when the reference-axis tilt exceeds ThresholdAngle while the action's
 * timeline state equals 0. A second accelerometer handler stops the action once the tilt is at or
 * below the threshold. The start check uses > and the stop check uses <=, so exactly one of the
 * two tilt conditions holds for any reading. With the default 60, a tilt of 61 matches the start
 * handler and a tilt of 60 matches the stop handler. Action.IncludeInternal runs before any
 * handler is built.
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
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    [XmlType("Mandown")]
    public class SwiftElMandownModule : SwiftElEventModule, IEnableDebugOutput
    {
        #region Module

        [XmlIgnore]
        public override string TypeName
        {
            get { return Mandown; }
        }

        /// <summary>
        /// Defaults are a guard interval of 45, which is passed to Action.Start as 45000, and a
        /// tilt threshold of 60.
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
        /// The name is the type constant plus ".Debug", giving Mandown.Debug. It is the key used
        /// below to keep one debug handler per configuration.
        /// </summary>
        private static readonly string m_debugHandlerName = string.Format("{0}.Debug", Mandown);

        /// <summary>
        /// Because this handler is static, one instance is shared by every Mandown module and every
        /// configuration it is added to. It prints the debug marker and shows the reference tilt in
        /// region 2.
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
        #endregion

        #region Constants

        public const string Mandown = "Mandown";

        public override bool CanTraceState()
        {
            return true;
        }

        #endregion

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            TraceEvent(new SwiftElFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.ManDown,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            Action.IncludeInternal(cfg);

            // Both conditions must hold. The timeline-state check keeps this handler from matching
            // while the state variable is anything other than 0.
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

            Action.Start(venue, m_guardInterval*1000);

            // IncludeConditions receives the start handler after Action.Start. Module conditions
            // are therefore attached to the same handler that starts the action.
            IncludeConditions(cfg, venue);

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
                // The debug handler is added only when no handler with its name is present.
                // Several Mandown modules with debug output on thus add it to a configuration only
                // once.
                if (cfg.SwiftAccelerometerHandlers.Count(h => h.Name.Equals(m_debugHandlerName)) == 0)
                {
                    cfg.SwiftAccelerometerHandlers.Add(m_debugHandler);
                }

            }

            return cfg;
        }
    }
}
