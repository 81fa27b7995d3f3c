/*
 * Builds the lone-worker handlers. A physical-user-input handler and the global start handler each
 * start the module's action with the guard interval times 1000. User input also stops the action
 * when the restart handler has not executed. A pool handler overrides the deferred execution of
 * the first timeline step with the same delay once that step has started. When the module has
 * conditions, they are checked in an extra first step inserted before Action.IncludeInternal, so
 * that step becomes the one the restart handler watches.
 */
using System;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using SwiftEvents = GALVETIX.Swift.EL.Enums.SwiftEvents;

namespace GALVETIX.Swift.EL.Modules.Safety
{
    [XmlType("Loneworker")]
    public class SwiftElLoneworkerModule : SwiftElEventModule
    {
        public const string Loneworker = "Loneworker";

        [XmlIgnore]
        public override string TypeName
        {
            get { return Loneworker; }
        }
        /// <summary>
        /// The value is multiplied by 1000 wherever it is used as a delay, so the default 1800
        /// becomes 1800000.
        /// </summary>
        private uint m_guardInterval = 1800; // sec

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

        public override bool CanTraceState()
        {
            return true;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            TraceEvent(new SwiftElFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.LoneWorker,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            // This stays null when the module has no conditions. In that case no step is inserted,
            // and TimeSteps[0] below is the action's own first step.
            SwiftElHandler preStepHandler = null;

            if (Conditions.Count > 0)
            {
                preStepHandler = new SwiftElHandler
                {
                    Name = CresteStrongName("ConditionsStep")
                };

                cfg.SwiftHandlersPool.Add(preStepHandler);

                IncludeConditions(cfg, preStepHandler);

                // The conditions handler becomes the timeline's first step, ahead of every
                // existing step.
                Action.TimeSteps.Insert(0, new SwiftElTimeStepMoule(1, preStepHandler));
            }

            Action.IncludeInternal(cfg);
            // Both the condition and the override name TimeSteps[0] as it stands after the
            // optional insertion. With conditions present they therefore target the conditions
            // step.
            var restartGuardInterval = new SwiftElHandler
            {
                Name = CresteStrongName("restartHandler"),
                SwiftConditions =
                {
                    new SwiftElConditionStateOfTheDeferredHandler
                    {
                        HandlerName = Action.TimeSteps[0].StrongName,
                        Result = SwiftElConditionStateOfTheDeferredHandler.HandlerState.HandlerHasStarted
                    }
                },
                SwiftFuns =
                {
                    new SwiftElFuncOverridingDefferedExecutionHandlerFromPool
                    {
                        HandlerName = Action.TimeSteps[0].StrongName,
                        MilisecondsDelay = m_guardInterval*1000
                    }
                }
            };

            cfg.SwiftHandlersPool.Add(restartGuardInterval);

            var warningHandler = new SwiftElHandler
            {
                Name = CresteStrongName("PuiHandler"),
                SwiftConditions =
                {
                    restartGuardInterval.ElConNotExecuted()
                },
                SwiftFuns =
                {
                    Action.ElFunStop()
                }
            };

            cfg.SwiftPhysicalUserInputHandlers.Add(warningHandler);

            // Both starts use the same delay, so the action is started both from user input and
            // from the global start handler.
            Action.Start(warningHandler, m_guardInterval * 1000);
            Action.Start(cfg.SwiftStartHandlers.GetGlobalHandler(), m_guardInterval*1000);

            return cfg;
        }
    }
}
