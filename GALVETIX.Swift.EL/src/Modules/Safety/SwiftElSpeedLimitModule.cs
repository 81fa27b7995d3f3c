/*
 * Renders a speed-limit event as two region handlers around this module's Action. The over-limit
 * handler starts the Action after the guard interval when GPS status is above zero, the speed
 * meets Condition against the limit, and the Action's timeline state is 0. The normal-speed
 * handler stops the Action once the speed is on the opposite side of the limit. The event is
 * traced with the configured speed before anything is added to cfg.
 */
using System;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    [System.Xml.Serialization.XmlType(SpeedLimit)]
    public class SwiftElSpeedLimitModule : SwiftElEventModule
    {
        public const string SpeedLimit = "SpeedLimit";
        private SpeedConditions m_condition = SpeedConditions.Greater;
        private uint m_guardInterval = 5;
        private uint m_speed = 60;

        public override string TypeName => SpeedLimit;

        /// <summary>
        /// These numbers are cast straight to SwiftLogicalConditionID when rendering, so they must
        /// equal that enum's Greater and Less values.
        /// </summary>
        public enum SpeedConditions
        {
            Greater = 36,
            Less = 37
        }

        [System.Xml.Serialization.XmlAttribute]
        public SpeedConditions Condition
        {
            get { return m_condition; }
            set
            {
                if (m_condition == value) return;
                m_condition = value;
                OnPropertyChanged();
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public UInt32 Speed
        {
            get { return m_speed; }
            set
            {
                if (m_speed == value) return;
                m_speed = value;
                OnPropertyChanged();
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public UInt16 GuardInterval
        {
            // The stored uint is exposed as 16 bits, so only values that fit in UInt16 read back
            // unchanged.
            get { return (UInt16) m_guardInterval; }
            set
            {
                // The comparison uses the raw input, but the stored value is the normalized one.
                // Setting a value that normalizes to a different number therefore notifies even if
                // the normalized result is unchanged.
                if (m_guardInterval == value) return;
                m_guardInterval = SwiftElTimeStepMoule.NormalizeTimeValue(value);
                OnPropertyChanged();
            }
        }

        public override bool CanTraceState()
        {
            return true;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            
            TraceEvent(new SwiftElFuncTraceExtendedEvent
            {
                Event = SwiftElFuncTraceExtendedEvent.ExtendedEvents.SpeedLimit,
                Param = m_speed
            });

            Action.IncludeInternal(cfg);

            // Divides by 1.852, the km/h-to-knots factor, and rounds. The default limit of 60
            // becomes round(32.397) = 32. The trace above still reports the unconverted 60.
            var speed = (UInt32)Math.Round(m_speed / (double)1.852);

            //
            // Если превышена скорость движения.
            //
            var hdlOver = new SwiftElHandler
            {
                Name = CresteStrongName("ExceedSpeedHandler"),
                SwiftConditions =
                    {
                        new SwiftElConditionGlobalLogical
                        {
                            // A GPS status above zero is required, so the Action is not started
                            // from speed readings taken while the status is 0.
                            FirstOperand = new SwiftElParam { Variable = TGlobalVariable.GpsStatus },
                            Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater,
                            SecondOperand = new SwiftElParam { ParamValue = 0 }
                        },
                        new SwiftElConditionGlobalLogical
                        {
                            FirstOperand = new SwiftElParam { Variable = TGlobalVariable.Speed },
                            Operation = (SwiftElConditionBaseLogical.SwiftLogicalConditionID)m_condition,
                            SecondOperand = new SwiftElParam { ParamValue = speed }
                        },
                        new SwiftElConditionGlobalLogical
                        {
                            FirstOperand = new SwiftElVarParam { ExtVariable = Action.TimelineState },
                            Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                            SecondOperand = new SwiftElParam { ParamValue = 0 }
                        }
                    }
            };
            
            cfg.SwiftRegionHandlers.Add(hdlOver);

            // The guard interval is multiplied by 1000 for Start, so the default 5 passes 5000.
            Action.Start(hdlOver, m_guardInterval*1000);

            // Extra conditions are attached to the over-limit handler after it is registered. The
            // normal-speed handler gets none.
            IncludeConditions(cfg, hdlOver);
            
            //
            // Если опять соблюдается норма.
            //
            SwiftElConditionBaseLogical.SwiftLogicalConditionID lessCondition;
            // The opposite condition is strict. With a limit of 32, a speed of exactly 32 neither
            // starts the Action under Greater nor stops it. Any other numeric enum value throws
            // here during rendering.
            switch (m_condition)
            {
                case SpeedConditions.Greater:
                    lessCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less;
                    break;
                case SpeedConditions.Less:
                    lessCondition = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
                    break;
                default:
                    throw new InvalidPropertyRenderException(this, "Condition", $"Parameter has wrong value {m_condition}");
            }

            var hdlNormalSpeed = new SwiftElHandler
            {
                Name = CresteStrongName("NormalSpeedHandler"),
                SwiftConditions =
                    {
                        new SwiftElConditionGlobalLogical
                        {
                            FirstOperand = new SwiftElParam { Variable = TGlobalVariable.Speed },
                            Operation = lessCondition,
                            SecondOperand = new SwiftElParam { ParamValue = speed }
                        }
                    },
                SwiftFuns =
                    {
                        Action.ElFunStop()
                    }
            };
            cfg.SwiftRegionHandlers.Add(hdlNormalSpeed);

            return cfg;
        }
    }
}
