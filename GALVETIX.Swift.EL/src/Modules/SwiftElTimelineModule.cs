/*
 * Renders an ordered list of time steps into a chain of pooled handlers that run one after another
 * with delays, with progress tracked in a byte state variable. Start and Stop append functions to
 * a caller's handler that schedule the first step or run the stop handler. IncludeInternal creates
 * the state variable and stop handler those functions name, then appends a final step. It links
 * each step to the next by deferred execution plus cancellation of the previous step's effects,
 * and renders every step. Step names follow the pattern StrongName.StepN and are renumbered on
 * rename, removal or move.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Extentions.UserDataManagement;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Exceptions.RenderExceptions;
using GALVETIX.Swift.EL.Objects.Validation;

namespace GALVETIX.Swift.EL.Modules
{
    [XmlType("TimeLine")]
    public class SwiftElTimelineModule : SwiftElConfigurationModule
    {
        #region Fields

        public const string TimeLine = "TimeLine";
        private SwiftElConfiguration m_configuration;

        #endregion

        [XmlElement("TimeStep")]
        public ObservableCollection<SwiftElTimeStepMoule> TimeSteps { get; } = new ObservableCollection<SwiftElTimeStepMoule>();

        public SwiftElTimelineModule()
        {
            TimeSteps.CollectionChanged += TimeStepsOnCollectionChanged;
        }

        [XmlAttribute]
        public override string Name
        {
            get => base.Name;
            set
            {
                // Renaming changes StrongName, so every step is renumbered to keep its name based
                // on the new one.
                base.Name = value;
                RenameSteps();
            }
        }

        internal override SwiftElConfiguration Configuration
        {
            get => m_configuration;
            set
            {
                m_configuration = value;

                // Null is passed on as well; the step's setter accepts it.
                foreach (var timeStep in TimeSteps)
                    timeStep.Configuration = m_configuration;
            }
        }

        private void TimeStepsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && m_configuration != null)
            {
                foreach (SwiftElTimeStepMoule item in e.NewItems)
                {
                    // Count already includes the new item at this point, so one step added to a
                    // list of two becomes Step3. Only unnamed steps get a name here; named ones
                    // keep theirs until the next renumbering.
                    if (string.IsNullOrEmpty(item.Name))
                        item.Name = $"{StrongName}.Step{TimeSteps.Count}";
                    item.Configuration = m_configuration;
                    item.PropertyChanged += ItemOnPropertyChanged;
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove)
            {

                foreach (SwiftElTimeStepMoule item in e.OldItems)
                    item.PropertyChanged -= ItemOnPropertyChanged;

                // Removal and moves renumber every step from Step1, so names follow positions.
                RenameSteps();
            }

            if (e.Action == NotifyCollectionChangedAction.Move)
            {
                RenameSteps();
            }
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        [XmlIgnore]
        public override string TypeName => TimeLine;

        /// <summary>
        /// Values written to it: 0 by the stop handler, 1 by Start, and stepNumber + 2 by each
        /// step, counting from zero.
        /// </summary>
        internal string TimelineState  => CreateStrongName("State");

        private string SotpHandlerName => CreateStrongName("StopHandler");

        private void RenameSteps()
        {
            // One-based: index 0 becomes Step1.
            for (int i = 0; i < TimeSteps.Count ; i++)
                TimeSteps[i].Name = $"{StrongName}.Step{i + 1}";
        }

        internal void Start(SwiftElHandler handler)
        {
            // Uses 1 ms, the smallest delay the other overload accepts.
            Start(handler, 1);
        }

        internal void Start(SwiftElHandler handler, uint afterMs)
        {
            // A zero delay is rejected, and so is a timeline without steps. Otherwise the handler
            // gets a function that schedules the first step after afterMs milliseconds and one
            // that sets the state to 1.
            if (afterMs == 0)
                throw new InvalidPropertyRenderException(nameof(afterMs));

            if (TimeSteps.Count == 0)
                throw new RenderException($"TimeLine {StrongName} no have timesteps");

            handler.SwiftFuns.Add(new SwiftElFuncOverridingDefferedExecutionHandlerFromPool()
            {
                HandlerName = TimeSteps[0].StrongName,
                MilisecondsDelay = afterMs
            });

            handler.SwiftFuns.Add(new SwiftElExtFuncSetVariable()
            {
                Variable = TimelineState,
                Value = new SwiftElParam
                {
                    ParamValue = 1
                }
            });
        }

        /// <summary>
        /// A function that stops the timeline (runs its stop handler).
        /// </summary>
        internal SwiftElFunction ElFunStop()
        {
            // The same function that Stop appends, returned so the caller can place it.
            return new SwiftElFuncExecuteHandlerFromPool { HandlerName = SotpHandlerName };
        }

        internal void Stop(SwiftElHandler handler)
        {
            handler.SwiftFuns.Add(new SwiftElFuncExecuteHandlerFromPool()
            {
                HandlerName = SotpHandlerName
            });
        }

        public ValidationObjectInfo ValidateContent(SwiftElConfiguration configuration)
        {
            var result = new ValidationObjectInfo(this, ValidationResults.NotValidated);

            foreach (var step in TimeSteps)
                result.NestedValidation(step.ValidateContent(configuration));

            return result;
        }

        public override ValidationObjectInfo Validate(SwiftElConfiguration configuration)
        {
            var result = base.Validate(configuration);
            result.NestedValidation(ValidateContent(configuration));

            return result;
        }

        internal override SwiftElConfiguration IncludeInternal(SwiftElConfiguration cfg)
        {
            var state = new SwiftElGlobalVariable
            {
                Name = TimelineState,
                VariableType = TPackAlgorithm.Byte
            };

            cfg.GlobalVariables.Add(state);

            // Sets the state to 0. The first loop below adds a cancel of each step's pending
            // execution, and a cancel for every step function that has one.
            var stopHandler = new SwiftElHandler
            {
                Name = SotpHandlerName,
                SwiftFuns =
                {
                    new SwiftElExtFuncSetVariable()
                    {
                        Variable = TimelineState,
                        Value = new SwiftElParam
                        {
                            ParamValue = 0
                        }
                    }
                }
            };

            cfg.SwiftHandlersPool.Add(stopHandler);

            // A terminal step with TimePoint 0 is added to the module's own collection. It is
            // therefore named like the others, receives the cancel functions of the last real
            // step, and, being last, schedules nothing.
            TimeSteps.Add(new SwiftElTimeStepMoule { TimePoint = 0 });

            for (var stepNumber = 0; stepNumber < TimeSteps.Count; stepNumber++)
            {
                var timeStep = TimeSteps[stepNumber];

                stopHandler.SwiftFuns.Add(new SwiftElFuncCancelingDefferedExecutionHandlerFromPool()
                {
                    HandlerName = timeStep.StrongName
                });

                // Step 0 writes 2, step 1 writes 3, and so on, so the state tells which step ran
                // last. It is added before the loop below, so its own cancel function, if any,
                // also reaches the stop handler.
                timeStep.Functions.Add(new SwiftElExtFuncSetVariable()
                {
                    Variable = TimelineState,
                    Value = new SwiftElParam
                    {
                        ParamValue = (uint) (stepNumber + 2)
                    }
                });

                foreach (var function in timeStep.Functions)
                {
                    var cancelFunction = function.GetCancelFunction();

                    if (cancelFunction != null)
                        stopHandler.SwiftFuns.Add(cancelFunction);
                }
            }

            var cancelCollector = new List<SwiftElFunction>();

            // Stops one short of the end, because the last step has no successor.
            for (var stepNumber = 0; stepNumber < TimeSteps.Count - 1; stepNumber++)
            {
                var timeStep = TimeSteps[stepNumber];
                var timeStepNext = TimeSteps[stepNumber + 1];

                // TimePoint is the pause after this step, not an absolute time: with points 5 and
                // 10, the second step starts 5 s after the first and the third 10 s after the
                // second. The product is uint arithmetic, so a TimePoint above 4294967 wraps
                // around.
                timeStep.Functions.Add(new SwiftElFuncOverridingDefferedExecutionHandlerFromPool()
                {
                    HandlerName = timeStepNext.StrongName,
                    MilisecondsDelay = timeStep.TimePoint * 1000
                });

                foreach (var function in timeStep.Functions)
                {
                    var cancelFunction = function.GetCancelFunction();

                    // Each function with a cancel counterpart gets that cancel inserted at the
                    // head of the next step, so the next step first undoes the previous step's
                    // effects. Recording the cancel as well keeps it from getting a cancel of its
                    // own when the loop reaches the next step. The scheduling function just added
                    // is included in this.
                    if (cancelFunction != null && !cancelCollector.Contains(function))
                    {
                        cancelCollector.Add(function);
                        cancelCollector.Add(cancelFunction);

                        timeStepNext.Functions.Insert(0, cancelFunction);
                    }
                }
            }

            // Steps are rendered only after all the functions above are added, so each step's
            // handler carries its state, scheduling and cancel functions.
            foreach (var timestep in TimeSteps)
                timestep.IncludeInternal(cfg);

            return cfg;
        }
    }
}
