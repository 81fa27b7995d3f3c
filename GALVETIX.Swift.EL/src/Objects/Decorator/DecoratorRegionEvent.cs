/*
 * Builds a region-triggered multi-task in a SwiftElConfiguration. Create runs the base checks,
 * assigns a new GUID and has CreateMultyTask append a pair of region handlers for a newly named
 * task. It then copies Regions into two region conditions and attaches them to that pair: the
 * trigger goes on the handler that sends the stopped task to Step1, and the opposite condition
 * goes on the handler that stops the running task. Condition decides whether entering or leaving
 * is the trigger, and the user's conditions and actions are added last.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.ElContainers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlType(TypeName = "DecoratorRegionEvent")]
    public class DecoratorRegionEvent : DecoratorEvents, IModels
    {
        SwiftElFuncSetAsyncTask setAsyncTask;

        SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut;
        SwiftElConditionAsyncTasksStopped _asyncTasksStopped;

        /// <summary>
        /// Set in Create. The private builders and the AddConditiones override read this field
        /// rather than their arguments.
        /// </summary>
        public SwiftElConfiguration config { get; set; }
        /// <summary>
        /// Trigger and return conditions. The field initializers give leaving/entering, but the
        /// constructor replaces them with entering/leaving, and Condition may replace them again.
        /// </summary>
        SwiftElConditionRegions conditEl = new SwiftElConditionLeavingRegions();
        SwiftElConditionRegions conditRegionStop = new SwiftElConditionEnteringRegions();

        /// <summary>
        /// Names copied into both region conditions during Create. Assigning null is ignored, so
        /// the collection is never null.
        /// </summary>
        [XmlElement]
        public ObservableCollection<string> Regions
        {
            get { return _regions; }
            set
            {
                if (value == null) return;
                _regions = value;
            }
        }

        ObservableCollection<string> _regions = new ObservableCollection<string>();

        [XmlAttribute("Condition")]
        EnumRegionCondition cond;

        string _name = string.Empty;

        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Kept in setAsyncTask.SecondsTimeout, 20 by default, and passed by value to
        /// CreateStartMultyTask during Create.
        /// </summary>
        [XmlAttribute("Pause")]
        public Int32 Pause
        {
            get { return setAsyncTask.SecondsTimeout; }
            set
            {
                if (value != setAsyncTask.SecondsTimeout)
                {
                    setAsyncTask.SecondsTimeout = value;
                    OnPropertyChanged("Pause");
                }
            }
        }

        /// <summary>
        /// Input makes entering the trigger and leaving the return, and Output does the reverse.
        /// Any other value, or the current value, keeps the pair already in place. The new
        /// instances hold no regions; AddRegions fills them during Create, so Condition has to be
        /// set before Create to take effect.
        /// </summary>
        public EnumRegionCondition Condition
        {
            get { return cond; }
            set
            {
                if (value != cond)
                {
                    cond = value;
                    if (cond == EnumRegionCondition.Input)
                    {
                        conditEl = new SwiftElConditionEnteringRegions();
                        conditRegionStop = new SwiftElConditionLeavingRegions();
                    }
                    else if (cond == EnumRegionCondition.Output)
                    {
                        conditEl = new SwiftElConditionLeavingRegions();
                        conditRegionStop = new SwiftElConditionEnteringRegions();
                    }
                    OnPropertyChanged("Condition");
                }
            }
        }

        /// <summary>
        /// Starts with the entering/leaving pair whatever the default of cond is.
        /// </summary>
        public DecoratorRegionEvent()
        {
            _asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

            conditEl = new SwiftElConditionEnteringRegions();
            conditRegionStop = new SwiftElConditionLeavingRegions();

            setAsyncTask = new SwiftElFuncSetAsyncTask
            {
                TaskId = 0,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start,
                SecondsTimeout = 20
            };
        }

        /// <summary>
        /// Names the task UserMultiTask plus the current multi-task count, such as UserMultiTask0
        /// for an empty list. The first handler, conditioned on the task being stopped, sends it to
        /// Step1. The second, conditioned on the task being started, stops it. Neither has a region
        /// condition yet; Create adds those by position.
        /// </summary>
        private void CreateMultyTask()
        {
            SwiftElFuncSetMultiTaskGotoState taskGotoState = new SwiftElFuncSetMultiTaskGotoState();
            SwiftElConditionMultiTaskStopped multiTaskStopped = new SwiftElConditionMultiTaskStopped();
            SwiftElConditionMultiTaskStarted multiTaskStarted = new SwiftElConditionMultiTaskStarted();

            string taskName = "UserMultiTask" + config.SwiftMultiTasks.Count().ToString();

            taskGotoState.TaskName = taskName;
            taskGotoState.MultiTaskStep = "Step1";
            multiTaskStopped.Tasks.Add(taskName);
            multiTaskStarted.Tasks.Add(taskName);

            SwiftElHandler orient = new SwiftElHandler
            {
                Name = taskName,
                SwiftConditions =
                {
                    multiTaskStopped
                },
                SwiftFuns =
                {
                    taskGotoState
                }
            };

            SwiftElHandler orient2 = new SwiftElHandler
            {
                Name = taskName,
                SwiftConditions =
                {
                    multiTaskStarted
                },
                SwiftFuns =
                {
                    new SwiftElFuncSetMultiTaskStop{TaskName = taskName}
                }
            };

            config.SwiftRegionHandlers.Add(orient);
            config.SwiftRegionHandlers.Add(orient2);

            Helpers.CreateMultyTask.CreateStartMultyTask(taskName, Pause, config);
        }

        /// <summary>
        /// Wires async timer timerCount: a timeout handler in the async task list, a region handler
        /// that stops the timer, then one that starts it while no async task runs. The id is cast
        /// to Byte, so 256 becomes 0 and 300 becomes 44. Only the first builder to find OnTaskStop3
        /// missing from the shared pool creates it and chains its execution after the stop.
        /// </summary>
        private void CreateAsynsTask(int timerCount)
        {
            setAsyncTask.TaskId = (Byte)timerCount;
            setAsyncTask.AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start;


            SwiftElFuncSetAsyncTask setAsyncTaskStop = new SwiftElFuncSetAsyncTask
            {
                TaskId = (Byte)timerCount,
                SecondsTimeout = 1,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop
            };

            _asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();

            if (_asyncTasksTimeOut.Timers.Count == 0)
            {
                _asyncTasksTimeOut.Timers.Add((Byte)timerCount);
            }

            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { _asyncTasksTimeOut }
            });

            if (!config.SwiftHandlersPool.Any(x => x.Name == "OnTaskStop3"))
            {
                var handler = new SwiftElHandler
                {
                    Name = "OnTaskStop3"
                };

                config.SwiftHandlersPool.Add(handler);

                SwiftElFuncExecuteHandlerFromPool exec = new SwiftElFuncExecuteHandlerFromPool();
                exec.ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any;
                exec.HandlerName = "OnTaskStop3";

                config.SwiftRegionHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns = { setAsyncTaskStop, exec }
                });
            }
            else
            {
                config.SwiftRegionHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns = { setAsyncTaskStop }
                });
            }

            config.SwiftRegionHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { _asyncTasksStopped },
                SwiftFuns = { setAsyncTask }
            });


        }


        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            ErrorStatus stat = base.Create(_config, actions, conditions);

            if (stat == ErrorStatus.None)
            {
                base.Create(_config, actions, conditions);

                config = _config;

                config.ConfigurationGuid = Guid.NewGuid();

                CreateMultyTask();

                AddRegions();

                // The last two region handlers are taken as CreateMultyTask's pair: with five
                // handlers, index 3 gets the trigger and index 4 gets the return condition. With
                // fewer than two, Create returns None without adding conditions or actions.
                int regEventCount = config.SwiftRegionHandlers.Count();

                if (regEventCount - 2 >= 0)
                {
                    ((SwiftElHandler)config.SwiftRegionHandlers[regEventCount - 2]).SwiftConditions.Add(conditEl);
                    ((SwiftElHandler)config.SwiftRegionHandlers[regEventCount - 1]).SwiftConditions.Add(conditRegionStop);

                    // With more than one DecoratorPauseAction, the conditions go through the base
                    // class. Otherwise they go on the newest async task handler through the
                    // override below.
                    if (actions.Where(x => x is Actions.DecoratorPauseAction).Count() > 1)
                    {
                        base.AddConditiones(config, conditions, "SwiftRegionHandlers");
                    }
                    else
                    {
                        AddConditiones(config, conditions, "SwiftRegionHandlers");
                    }

                    return base.AddActions(config, actions, null);
                }
                else
                {
                    return ErrorStatus.None;
                }
            }
            return stat;
        }

        /// <summary>
        /// Ignores typeConf and nameProperty and uses the config field, so Create must have set
        /// that field first. Every condition is given the last entry in SwiftAsyncTaskHandlers;
        /// when that list is empty, nothing is attached.
        /// </summary>
        public override void AddConditiones(SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
        {
            if (config.SwiftAsyncTaskHandlers.Any())
            {
                SwiftElHandler hanlder = (SwiftElHandler)config.SwiftAsyncTaskHandlers.Last();

                foreach (var item in conditiones)
                {
                    item.GetAction(hanlder);
                }

            }
        }

        /// <summary>
        /// Clears and refills both conditions with the same names, so the trigger and the return
        /// watch the same regions. For Regions Yard and Gate, both conditions end with Yard and
        /// Gate. An empty Regions list leaves both conditions unchanged.
        /// </summary>
        private void AddRegions()
        {
            if (Regions.Any())
            {
                conditEl.Regions.Clear();
                conditRegionStop.Regions.Clear();

                foreach (string reg in Regions)
                {
                    conditEl.Regions.Add(reg);
                    conditRegionStop.Regions.Add(reg);
                }
            }
        }


        #region IModels
        void IModels.Name(string name)
        {
            this.Name = name;
        }
        #endregion

        #region IModels

        public string GetName()
        {
            return (this.Name);
        }
        #endregion
    }
}
