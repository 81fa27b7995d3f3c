/*
 * Builds the no-movement handlers. An accelerometer handler fires when the change in acceleration
 * passes AccelerationThreshold and stops the module's action. The same handler is then passed to
 * Action.Start with the guard interval times 1000. Module conditions receive the handler's
 * function list, whereas crash, man-down and rollover detection pass the handler itself. With
 * debug output on, an unnamed accelerometer handler shows the delta acceleration divided by 10.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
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
    [XmlType("Nomovement")]
    public class SwiftElNomovementModule : SwiftElEventModule, IEnableDebugOutput
    {
        #region Module

        public const string Nomovement = "Nomovement";

        [XmlIgnore]
        public override string TypeName
        {
            get { return Nomovement; }
        }

        /// <summary>
        /// Defaults are a guard interval of 600, which is passed to Action.Start as 600000, and an
        /// acceleration threshold of 30.
        /// </summary>
        private uint m_guardInterval = 600;
        private uint m_accelerationThreshold = 30;

        [XmlAttribute]
        public uint AccelerationThreshold
        {
            get { return m_accelerationThreshold; }
            set
            {
                if (m_accelerationThreshold != value)
                {
                    m_accelerationThreshold = value;
                    OnPropertyChanged("AccelerationThreshold");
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

        #endregion Module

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

        #endregion

        public override bool CanTraceState()
        {
            return true;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            TraceEvent(new SwiftElFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.NoMovement,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            Action.IncludeInternal(cfg);
            // One handler both stops and starts the action. Action.ElFunStop is in its functions
            // from creation. Action.Start is called on it only after IncludeConditions has been
            // given its function list.
            var venue = new SwiftElHandler
            {
                Name = CresteStrongName("ExceedAccelerationHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionDeltaAcceleration
                    {
                        DeltaThreshold = m_accelerationThreshold
                    }
                },
                SwiftFuns =
                {
                    Action.ElFunStop()
                }
            };

            cfg.SwiftAccelerometerHandlers.Add(venue);

            // This uses the IncludeConditions overload that takes the function list, not the
            // handler.
            IncludeConditions(cfg, venue.SwiftFuns);

            Action.Start(venue, m_guardInterval*1000);

            if (m_enableDebugOutput)
            {
                // This debug handler has no name, so nothing checks for duplicates; each
                // Nomovement module with debug output on adds its own copy. SqrDeltaAcceleration
                // is copied into UserVariable1 and divided by 10 before it is shown in region 3.
                // For example, 450 is shown as 45.
                cfg.SwiftAccelerometerHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns =
                        {
                            SwiftElConfigurationModule.PrintElDebug,
                            "No movement".ElFunDisplayHdr(TDisplayTextRegion.Region2),
                            TGlobalRWVariable.UserVariable1.ElFunSet(TGlobalVariable.SqrDeltaAcceleration),
                            TGlobalRWVariable.UserVariable1.ElFunDiv(10),
                            TGlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region3, 2, "Acc. THLD: %d")
                        }
                });
            }
            return cfg;
        }
    }
}
