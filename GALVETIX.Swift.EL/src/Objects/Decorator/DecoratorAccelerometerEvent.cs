/*
 * Builds a tilt-triggered multi-task inside a SwiftElConfiguration. Create runs the base checks
 * and gives the configuration a new GUID. CreateMultyTask then appends two accelerometer handlers
 * that share this object's tilt conditions: one fires when tilt rises past the threshold while the
 * task is stopped and advances the task, and the other fires when tilt drops back to or below the
 * threshold while the task runs and stops it. The user's conditions go on the second-to-last
 * accelerometer handler, and the base class adds the actions.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using System.Reflection;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    [XmlType(TypeName = "DecoratorAccelerometerEvent")]
    public class DecoratorAccelerometerEvent : DecoratorEvents, IModels
    {
        string _name = string.Empty;
        /// <summary>
        /// Rising-edge condition: X-axis tilt strictly greater than the threshold, 60 by default.
        /// Angle reads its Tilt.
        /// </summary>
        SwiftElConditionLogicalTilt logicalTilt;
        /// <summary>
        /// Start action whose SecondsTimeout serves as the Pause value.
        /// </summary>
        SwiftElFuncSetAsyncTask setAsyncTask;
        /// <summary>
        /// Stop counterpart to setAsyncTask with a one-second timeout. Both use async task id 0.
        /// </summary>
        SwiftElFuncSetAsyncTask setAsyncTaskStop;
        SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut;
        SwiftElConditionAsyncTasksStopped _asyncTasksStopped;
        /// <summary>
        /// Assigned only in Create. Both private builders dereference it, so they can only run
        /// after Create has stored it.
        /// </summary>
        SwiftElConfiguration config;

        /// <summary>
        /// Falling-edge condition used by the handler that ends the task.
        /// </summary>
        SwiftElConditionLogicalTilt tilt;
        SwiftElFuncSetMultiTaskGotoState taskGotoState;
        SwiftElConditionMultiTaskStopped multiTaskStopped;
        SwiftElConditionMultiTaskStarted multiTaskStarted;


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
        /// Kept in setAsyncTask.SecondsTimeout, 45 by default, and passed by value to
        /// CreateStartMultyTask during Create. A change after Create does not reach the multi-task
        /// already registered.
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
        /// Writes one threshold to both the rising and falling conditions, so they split at the
        /// same angle. The Int32-to-UInt32 cast is unchecked by default: -1 is stored as 4294967295
        /// and reads back as -1.
        /// </summary>
        [XmlAttribute("Angle")]
        public Int32 Angle
        {
            get { return (Int32)logicalTilt.Tilt; }
            set
            {
                if (value != (Int32)logicalTilt.Tilt)
                {
                    logicalTilt.Tilt = (UInt32)value;
                    tilt.Tilt = (UInt32)value;
                    OnPropertyChanged("ActiveAngle");
                }
            }
        }


        /// <summary>
        /// Only sets defaults. Nothing touches a configuration until Create.
        /// </summary>
        public DecoratorAccelerometerEvent()
        {
            logicalTilt = new SwiftElConditionLogicalTilt();

            setAsyncTask = new SwiftElFuncSetAsyncTask
            {
                TaskId = 0,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start,
                SecondsTimeout = 45
            };

            setAsyncTaskStop = new SwiftElFuncSetAsyncTask
            {
                TaskId = 0,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop,
                SecondsTimeout = 1
            };

            logicalTilt.Axis = SwiftElConditionLogicalTilt.TAxis.X;
            logicalTilt.Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Greater;
            logicalTilt.Tilt = 60;

            _asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();
            _asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

            // This is the return condition, at or below the threshold. It copies the threshold
            // here, and the Angle setter keeps it in step afterwards.
            tilt = new SwiftElConditionLogicalTilt();
            tilt.Tilt = logicalTilt.Tilt;
            tilt.Axis = SwiftElConditionLogicalTilt.TAxis.X;
            tilt.Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual;

        }

        /// <summary>
        /// Names the task from the current multi-task count; with two tasks already in
        /// config.SwiftMultiTasks the name is ManDown2. Both handlers carry that name. The first
        /// needs tilt above the threshold with the task stopped and moves the task to its next
        /// step. The second needs tilt at or below the threshold with the task started and stops
        /// it. They are appended in that order, and AddConditiones picks by position.
        /// </summary>
        private void CreateMultyTask()
        {
            taskGotoState = new SwiftElFuncSetMultiTaskGotoState();
            multiTaskStopped = new SwiftElConditionMultiTaskStopped();
            multiTaskStarted = new SwiftElConditionMultiTaskStarted();

            string taskName = "ManDown" + config.SwiftMultiTasks.Count().ToString();

            taskGotoState.TaskName = taskName;
            taskGotoState.MultiTaskStep = "Step1";
            multiTaskStopped.Tasks.Add(taskName);
            multiTaskStarted.Tasks.Add(taskName);

            SwiftElHandler orient = new SwiftElHandler
            {
                Name = taskName,
                SwiftConditions =
                {
                    logicalTilt, multiTaskStopped
                },
                SwiftFuns =
                {
                    new SwiftElFuncSetMultiTaskNextStep{TaskName = taskName}
                }
            };

            SwiftElHandler orient2 = new SwiftElHandler
            {
                Name = taskName,
                SwiftConditions =
                {
                    tilt, multiTaskStarted
                },
                SwiftFuns =
                {
                    new SwiftElFuncSetMultiTaskStop{TaskName = taskName}
                }
            };

            config.SwiftAccelerometerHandlers.Add(orient);
            config.SwiftAccelerometerHandlers.Add(orient2);

            // Registers the task's start with the helper, passing the current Pause in seconds.
            Helpers.CreateMultyTask.CreateStartMultyTask(taskName, Pause, config);

        }

        /// <summary>
        /// Wires the same tilt logic through async task 0 instead of a multi-task. It adds a
        /// timeout handler to the async task list, a handler that starts the task on rising tilt
        /// while no async task runs, and a handler that stops it on falling tilt. The pool handler
        /// OnTaskStop3 is shared: only the builder that finds it missing creates it and chains its
        /// execution after the stop, and later builders only stop.
        /// </summary>
        private void CreateAsyncTask()
        {
            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { _asyncTasksTimeOut }
            });

            config.SwiftAccelerometerHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { logicalTilt, _asyncTasksStopped },
                SwiftFuns = { setAsyncTask }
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

                config.SwiftAccelerometerHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions = { tilt },
                    SwiftFuns = { setAsyncTaskStop, exec }
                });
            }
            else
            {
                config.SwiftAccelerometerHandlers.Add(new SwiftElHandler
                {
                    SwiftConditions = { tilt },
                    SwiftFuns = { setAsyncTaskStop }
                });
            }

        }


        /// <summary>
        /// Proceeds only when the base returns ErrorStatus.None, and otherwise returns that status
        /// unchanged. Order matters here: config must be stored before CreateMultyTask uses it, and
        /// the handlers must exist before AddConditiones picks one by position.
        /// </summary>
        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            ErrorStatus stat = base.Create(_config, actions, conditions);

            if (stat == ErrorStatus.None)
            {
                config = _config;

                // Each successful Create replaces the configuration's GUID.
                config.ConfigurationGuid = Guid.NewGuid();

                CreateMultyTask();

                AddConditiones(config, conditions, "SwiftAccelerometerHandlers");

                return base.AddActions(config, actions, null);

            }
            return stat;
        }

        /// <summary>
        /// Finds the handler list by property name through reflection. A name that matches no
        /// property, or a property of another type, makes it do nothing. It hands every condition
        /// the second-to-last handler; if the list ends with CreateMultyTask's two handlers, that
        /// is the rising-tilt one.
        /// </summary>
        public override void AddConditiones(SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
        {
            var conds = typeConf.GetType().GetProperties().Where(x => x.Name == nameProperty).FirstOrDefault();

            if (conds != null)
            {
                var roots = conds.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;

                if (roots != null)
                {
                    // With three handlers, index 1 is taken. With one or none, nothing is
                    // attached.
                    if (roots.Any() && roots.Count > 1)
                    {
                        SwiftElHandler hanlder = (SwiftElHandler)roots[roots.Count - 2];

                        foreach (var item in conditiones)
                        {
                            item.GetAction(hanlder);
                        }

                    }
                }
            }
        }


        #region IModels
        /// <summary>
        /// Routes the IModels setter through Name so the change notification fires.
        /// </summary>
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
