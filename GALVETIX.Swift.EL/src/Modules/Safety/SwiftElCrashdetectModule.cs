/*
 * Builds the crash-detection handlers into a configuration. An accelerometer handler fires when
 * the peak squared acceleration reaches PeakAccelerationFactor squared times 256. That handler is
 * passed to Action.Start with the guard interval times 1000, and afterwards it executes a pool
 * handler that re-checks peak acceleration with the same factor. A second accelerometer handler
 * stops the action when the change in acceleration passes NormalAccelerationThreshold while the
 * timeline state equals 2. IncludeInternal reshapes the action's timeline before calling
 * Action.IncludeInternal. With debug output on, extra handlers show the measured values on the
 * display.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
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
    [XmlType("Crashdetect")]
    public class SwiftElCrashdetectModule : SwiftElEventModule, IEnableDebugOutput
    {
        #region Module

        [XmlIgnore]
        public override string TypeName
        {
            get { return Crashdetect; }
        }

        /// <summary>
        /// Defaults are a peak factor of 8, a guard interval of 10, a normal-acceleration threshold
        /// of 30 and a control time of 15. The guard interval is multiplied by 1000 when it is
        /// handed to Action.Start. The control time becomes the time point of the step that was
        /// first in the timeline.
        /// </summary>
        private uint m_peakAcceleration = 8;
        private uint m_guardInterval = 10;
        uint m_normalAccelerationThreshold = 30;
        uint m_controlTime = 15;

        [XmlAttribute]
        public uint PeakAccelerationFactor
        {
            get { return m_peakAcceleration; }
            set
            {
                if (value != m_peakAcceleration)
                {
                    m_peakAcceleration = value;
                    OnPropertyChanged("PeakAccelerationFactor");
                }
            }
        }

        [XmlAttribute]
        public ushort GuardInterval
        {
            get { return (ushort) m_guardInterval; }
            set
            {
                // The comparison uses the raw value, but the stored value is the normalized one. A
                // value that normalizes to the current setting therefore still overwrites it and
                // raises PropertyChanged.
                if (m_guardInterval != value)
                {
                    m_guardInterval = SwiftElTimeStepMoule.NormalizeTimeValue(value);
                    OnPropertyChanged("GuardInterval");
                }
            }
        }

        [XmlAttribute]
        public uint NormalAccelerationThreshold
        {
            get { return m_normalAccelerationThreshold; }
            set
            {
                if (m_normalAccelerationThreshold != value)
                {
                    m_normalAccelerationThreshold = value;
                    OnPropertyChanged("NormalAccelerationThreshold");
                }
            }
        }

        [XmlAttribute]
        public uint ControlTime
        {
            get { return m_controlTime; }
            set
            {
                if (m_controlTime != value)
                {
                    m_controlTime = value;
                    OnPropertyChanged("ControlTime");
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

        #endregion IEnableDebugOutput

        #region Constants

        public const string Crashdetect = "Crashdetect";

        #endregion

        public override bool CanTraceState()
        {
            return true;
        }

        /// <summary>
        /// Order matters here. The timeline rewrite happens before Action.IncludeInternal. The
        /// reset handler is built before the exceed handler, so the exceed handler can execute it.
        /// The reset call is appended last, after Action.Start and IncludeConditions have received
        /// the exceed handler.
        /// </summary>
        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            TraceEvent(new SwiftElFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.CrashDetected,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            // An empty step is put at the front of the timeline, so the step that was first moves
            // to index 1 and receives ControlTime as its time point. This assumes the timeline
            // already holds at least one step of type SwiftElTimeStepMoule.
            var ifDelta = new SwiftElTimeStepMoule();
            Action.TimeSteps.Insert(0, ifDelta);

            Action.TimeSteps[1].TimePoint = m_controlTime;

            if (m_enableDebugOutput)
            {
                // Debug functions go on the inserted step, which otherwise holds no functions.
                ifDelta.Functions.Add(SwiftElConfigurationModule.PrintElDebug);
                ifDelta.Functions.Add("Accident confirmed".ElFunDisplay());
            }

            Action.IncludeInternal(cfg);
            // This handler is placed only in the handler pool. It is reached through the
            // ElFunExecute call appended to the exceed handler near the end of this method.
            var reset = new SwiftElHandler
            {
                Name = CresteStrongName("Reset"),
                SwiftConditions =
                {
                    new SwiftElConditionPeakAcceleration
                    {
                        PeakAccelerationFactor = m_peakAcceleration
                    }
                }
            };

            cfg.SwiftHandlersPool.Add(reset);

            // The threshold is the factor squared times 256, compared with >=. For example, the
            // default factor 8 gives 8*8*256 = 16384. All operands are uint, so in an unchecked
            // context a factor of 4096 or more wraps the product, because 4096*4096*256 is 2^32.
            var venue = new SwiftElHandler
            {
                Name = CresteStrongName("ExceedAccelerationHandler"),
                SwiftConditions =
                {
                    TGlobalVariable.PeakSqrAcceleration.ElConGreaterOrEqual(m_peakAcceleration*m_peakAcceleration*256)
                }
            };

            cfg.SwiftAccelerometerHandlers.Add(venue);
            if (m_enableDebugOutput)
            {
                venue.SwiftFuns.Add(SwiftElConfigurationModule.PrintElDebug);
                venue.SwiftFuns.Add("Crash detected".ElFunDisplay());

                // The square-root handler is added to the pool and then executed from the exceed
                // handler. When the exceed handler fires, the display shows the integer whose
                // squared range contains the measured peak.
                var dbgStep = sqrt(cfg, TGlobalVariable.PeakSqrAcceleration, TDisplayTextRegion.Region3);
                cfg.SwiftHandlersPool.Add(dbgStep);
                venue.SwiftFuns.Add(dbgStep.ElFunExecute(PrerequisiteToContinue.Any));

                // This unnamed handler runs on accelerometer events. It copies
                // SqrDeltaAcceleration into UserVariable1, divides it by 10 and shows it in region
                // 4.
                cfg.SwiftAccelerometerHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns =
                        {
                            TGlobalRWVariable.UserVariable1.ElFunSet(TGlobalVariable.SqrDeltaAcceleration),
                            TGlobalRWVariable.UserVariable1.ElFunDiv(10),
                            TGlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region4, 2, "Acc. THLD: %d")
                        }
                });
            }

            // The delay is the guard interval times 1000, so the default 10 is passed as 10000.
            Action.Start(venue, m_guardInterval*1000);

            IncludeConditions(cfg, venue);

            // The reset execution is appended only after Action.Start and IncludeConditions, so it
            // follows whatever those calls place on the handler.
            venue.SwiftFuns.Add(reset.ElFunExecute(PrerequisiteToContinue.Any));

            normal_acceleration(cfg);

            return cfg;
        }

        /// <summary>
        /// The change-in-acceleration threshold is paired with a check that the action's timeline
        /// state equals 2. This handler therefore stops the action only while the timeline is in
        /// that state.
        /// </summary>
        private void normal_acceleration(SwiftElConfiguration cfg)
        {
            var venue = new SwiftElHandler
            {
                Name = CresteStrongName("NormalAccelerationHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionDeltaAcceleration
                    {
                        DeltaThreshold = m_normalAccelerationThreshold
                    },
                    new SwiftElConditionGlobalLogical
                    {
                        FirstOperand = Action.TimelineState,
                        Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = 2
                    }
                },
                SwiftFuns =
                {
                    Action.ElFunStop()
                }
            };

            cfg.SwiftAccelerometerHandlers.Add(venue);
        }

        /// <summary>
        /// Maps the squared value held in param back to an integer from 2 to 14. Each child handler
        /// covers the open range from (u-1)^2*256 to (u+1)^2*256 and displays u in the given
        /// region. Neighbouring ranges overlap, for example 2000 lies in the ranges for both 2 and
        /// 3. The HandlerHasNotExecuted prerequisite on each call governs what runs after a match.
        /// For 16384 only u = 8 matches, because 64*256 = 16384 is the excluded upper bound for 7
        /// and the excluded lower bound for 9.
        /// </summary>
        private SwiftElHandler sqrt(SwiftElConfiguration cfg, TGlobalVariable param, TDisplayTextRegion region)
        {
            // The names are fixed as SQRT and SQRT2 to SQRT14; they are not built through
            // CresteStrongName.
            var ret = new SwiftElHandler
            {
                Name = "SQRT"
            };

            for (uint u=2; u<15; ++u)
            {
                var eh = new SwiftElHandler
                {
                    Name = string.Format("SQRT{0}", u),
                    SwiftConditions =
                    {
                        param.ElConGreater((u-1) * (u-1) * 256),
                        param.ElConLess((u+1) * (u+1) * 256)
                    },
                    SwiftFuns =
                    {
                        string.Format("Imp. Acc. THLD: {0}", u).ElFunDisplay(region,5)
                    }
                };

                cfg.SwiftHandlersPool.Add(eh);

                ret.SwiftFuns.Add(eh.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
            }

            // This display is appended after all fourteen child calls and carries no condition of
            // its own.
            ret.SwiftFuns.Add("Imp. Acc. > 15".ElFunDisplay(region,5));

            return ret;
        }
    }
}
