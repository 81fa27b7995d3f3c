/*
 * Adds crash detection to a SwiftElConfiguration as accelerometer handlers that drive a multi
 * task. Create calls CreateMultyTask, which appends two handlers and then registers the task start
 * with Pause and with TimeStopping. One handler moves the task to Step1 when the peak acceleration
 * condition holds. The other stops the task when it is at Step2 and the delta acceleration
 * condition holds. The properties write directly into shared condition and async task objects, so
 * values set before Create end up in the handlers it builds. CreateAsyncTask builds a separate set
 * of handlers that start and stop async tasks 0 and 1 on these same conditions.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using System.Reflection;

namespace GALVETIX.Swift.EL.Objects.Decorator.Events
{
    /// <summary>
    /// Crash event decorator serialized under the type name DecoratorCrashDetectEvent; its fields
    /// are placed by reference into configuration handlers.
    /// </summary>
    [XmlType(TypeName = "DecoratorCrashDetectEvent")]
    public class DecoratorCrashDetectEvent : DecoratorEvents, IModels
    {
        #region Construct

        /// <summary>
        /// The task 0 start uses a 5 second timeout (Pause) and the task 1 start uses 15 seconds
        /// (TimeStopping); both stop functions use 1 second. Defaults also set the peak factor to 8
        /// and the delta threshold to 30.
        /// </summary>
        public DecoratorCrashDetectEvent()
            : base()
        {
            this.setAsyncTask = new SwiftElFuncSetAsyncTask()
            {
                TaskId = 0,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start,
                SecondsTimeout = 5
            };

            this.setAsyncTaskStop = new SwiftElFuncSetAsyncTask()
            {
                TaskId = 0,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop,
                SecondsTimeout = 1
            };

            this.setAsyncTask2 = new SwiftElFuncSetAsyncTask()
            {
                TaskId = 1,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start,
                SecondsTimeout = 15
            };

            this.setAsyncTaskStop2 = new SwiftElFuncSetAsyncTask()
            {
                TaskId = 1,
                AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop,
                SecondsTimeout = 1
            };

            this._asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();
            this._asyncTasksTimeOut2 = new SwiftElConditionAsyncTasksTimeOut();
            this._asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

            this._peakAcceler.PeakAccelerationFactor = 8;
            this._deltaAcceleration.DeltaThreshold = 30;
        }

        #endregion

        #region Private
        /// <summary>
        /// Peak condition shared by the Step1 handler and the async accelerometer handler, so
        /// ThresholdCrashDetect changes both.
        /// </summary>
        private SwiftElConditionPeakAcceleration _peakAcceler = new SwiftElConditionPeakAcceleration();
        private SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut;
        private SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut2;

        private SwiftElConditionAsyncTasksStopped _asyncTasksStopped;

        private SwiftElConfiguration config;
        /// <summary>
        /// Jump to Step1; its task id and step are filled in each time CreateMultyTask runs.
        /// </summary>
        private SwiftElFuncSetMultiTaskGotoState _taskGotoState = new SwiftElFuncSetMultiTaskGotoState();
        /// <summary>
        /// Delta condition shared by the Step2 stop handler and the async stop handler; its
        /// threshold comes from NoMevementCrashDetect.
        /// </summary>
        private SwiftElConditionDeltaAcceleration _deltaAcceleration = new SwiftElConditionDeltaAcceleration();
        private SwiftElFuncSetMultiTaskStop _taskStop = new SwiftElFuncSetMultiTaskStop();

        private SwiftElFuncSetAsyncTask setAsyncTaskStop2;
        private SwiftElFuncSetAsyncTask setAsyncTaskStop;

        private SwiftElFuncSetAsyncTask setAsyncTask;
        private SwiftElFuncSetAsyncTask setAsyncTask2;

        void CreateMultyTask()
        {
            // Id from the current multi task count, e.g. no existing tasks gives "UserMultiTask0".
            // Both handlers below carry this name.
            var taskId = "UserMultiTask" + config.SwiftMultiTasks.Count().ToString();
            _taskGotoState.TaskName = taskId;
            _taskGotoState.MultiTaskStep = "Step1";
            // First handler: on a peak acceleration, move the multi task to Step1.
            var myMultiTask1 = new SwiftElHandler()
            {
                Name = taskId,
                SwiftConditions = {
                            _peakAcceler                            
                            },
                SwiftFuns = {
                            _taskGotoState
                            }
            };
            //создаем задачу обработки полученной вибрациии
            var myMultiTask2 = new SwiftElHandler()
            {
                Name = taskId,
                SwiftConditions = {
                             new SwiftElConditionLogicalMultiTaskState()
                            {
                                // The second handler fires only while the task is at Step2 and the
                                // delta condition also holds; it then stops the task.
                                MultiTaskID = taskId,
                                MultiTaskStep = "Step2",
                                Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal
                            },
                            _deltaAcceleration
                            },
                SwiftFuns = {
                              new SwiftElFuncSetMultiTaskStop()
                                {
                                    TaskName = taskId
                                }
                            }
            };

            // Append order matters: AddConditiones later picks the second-to-last accelerometer
            // handler.
            config.SwiftAccelerometerHandlers.Add(myMultiTask1);
            config.SwiftAccelerometerHandlers.Add(myMultiTask2);

            // Task start is registered twice, once with Pause and once with TimeStopping as the
            // numeric argument.
            Helpers.CreateMultyTask.CreateStartMultyTask(taskId, Pause, this.config);
            Helpers.CreateMultyTask.CreateStartMultyTask(taskId, TimeStopping, this.config);
        }

        /// <summary>
        /// Async wiring: a timeout of one async task starts task 1 for TimeStopping seconds. A peak
        /// while async tasks are stopped starts task 0 for Pause seconds. The delta condition stops
        /// task 0.
        /// </summary>
        void CreateAsyncTask()
        {
            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler()
            {
                SwiftFuns = { setAsyncTask2 },
                SwiftConditions = { _asyncTasksTimeOut }
            });
            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = { _asyncTasksTimeOut2 }
            });
            config.SwiftAccelerometerHandlers.Add(new SwiftElHandler()
            {
                SwiftConditions = { _peakAcceler, _asyncTasksStopped },
                SwiftFuns = { setAsyncTask }
            });
            // OnTaskStop3 is a shared pool handler created once per configuration. Only the
            // instance that creates it also runs it on the delta condition; later instances just
            // stop task 0.
            if (!config.SwiftHandlersPool.Any(x => (x.Name == "OnTaskStop3")))
            {
                var onTaskStop3 = new SwiftElHandler() { Name = "OnTaskStop3" };
                config.SwiftHandlersPool.Add(onTaskStop3);

                var onTaskStop3Execute = new SwiftElFuncExecuteHandlerFromPool();
                onTaskStop3Execute.ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any;
                onTaskStop3Execute.HandlerName = "OnTaskStop3";

                config.SwiftAccelerometerHandlers.Add(new SwiftElHandler()
                {
                    SwiftConditions = { _deltaAcceleration },
                    SwiftFuns = { setAsyncTaskStop, onTaskStop3Execute }
                });
            }
            else
            {
                config.SwiftAccelerometerHandlers.Add(new SwiftElHandler()
                {
                    SwiftConditions = { _deltaAcceleration },
                    SwiftFuns = { setAsyncTaskStop }
                });
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Only on base status 0: stores config, sets a new ConfigurationGuid, builds the multi
        /// task, attaches conditions to the accelerometer handlers and returns the status from
        /// AddActions. Otherwise it returns the base status.
        /// </summary>
        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            var status = base.Create(_config, actions, conditions);
            if (status == 0)
            {
                var status2 = base.Create(_config, actions, conditions);
                config = _config;
                config.ConfigurationGuid = Guid.NewGuid();
                // создаем мультизадачу
                this.CreateMultyTask();

                // The property name lets AddConditiones find SwiftAccelerometerHandlers by
                // reflection. This call must come after CreateMultyTask has filled that
                // collection.
                AddConditiones(config, conditions, "SwiftAccelerometerHandlers");
                return AddActions(config, actions, null);
            }
            return status;
        }

        /// <summary>
        /// Resolves the collection by property name through reflection. The conditions stay
        /// unattached if the name is unknown, the value is a different collection type, or it holds
        /// fewer than two handlers.
        /// </summary>
        public override void AddConditiones(SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
        {
            PropertyInfo propertyConf = typeConf.GetType().GetProperties().Where(x => x.Name == nameProperty).FirstOrDefault();
            if (propertyConf != null)
            {
                SwiftElObservableCollection<SwiftElHandler> getterConf = propertyConf.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;
                if (getterConf != null && getterConf.Any() && getterConf.Count > 1)
                {
                    // Second-to-last handler at index Count - 2, e.g. index 3 of 5. In
                    // CreateMultyTask's append order this is the peak handler added just before
                    // the Step2 stop handler.
                    var firstOrDefault = ((SwiftElHandler)getterConf[getterConf.Count - 2]);
                    foreach (var conditione in conditiones)
                    {
                        conditione.GetAction(firstOrDefault);
                    }
                }
            }
        }

        #endregion

        #region Properties 
        string _name = string.Empty;
        [XmlAttribute("Name")]
        public string Name
        {
            get { return _name; }
            set { if (_name != value) { _name = value; OnPropertyChanged("Name"); } }
        }

        [XmlAttribute("TimeStopping")]
        public int TimeStopping
        {
            // Timeout in seconds of the task 1 start function.
            get { return setAsyncTask2.SecondsTimeout; }
            set { if (value != setAsyncTask2.SecondsTimeout) { setAsyncTask2.SecondsTimeout = value; OnPropertyChanged("TimeStopping"); } }
        }

        [XmlAttribute("Pause")]
        public int Pause
        {
            // Timeout in seconds of the task 0 start function.
            get { return setAsyncTask.SecondsTimeout; }
            set { if (value != setAsyncTask.SecondsTimeout) { setAsyncTask.SecondsTimeout = value; OnPropertyChanged("Pause"); } }
        }

        /// <summary>
        /// Serialized as PeakAccelerationFactor. The setter converts with (uint), so negative
        /// values wrap in an unchecked context.
        /// </summary>
        [XmlAttribute("PeakAccelerationFactor")]
        public int ThresholdCrashDetect
        {
            get { return (int)_peakAcceler.PeakAccelerationFactor; }
            set { if (value != (int)_peakAcceler.PeakAccelerationFactor) { _peakAcceler.PeakAccelerationFactor = (uint)value; OnPropertyChanged("ThresholdCrashDetect"); } }
        }

        /// <summary>
        /// Serialized as DeltaThreshold and stored in the shared delta condition; notification is
        /// raised only when the stored value changes.
        /// </summary>
        [XmlAttribute("DeltaThreshold")]
        public int NoMevementCrashDetect
        {
            get { return (int)_deltaAcceleration.DeltaThreshold; }
            set { _deltaAcceleration.DeltaThreshold = (uint)NoMevementCrashDetect; if (value != (int)_deltaAcceleration.DeltaThreshold) { _deltaAcceleration.DeltaThreshold = (uint)value; OnPropertyChanged("NoMevementCrashDetect"); } }
        }


        #endregion

        #region IModels Members

        /// <summary>
        /// Explicit IModels member that forwards to the Name property.
        /// </summary>
        void IModels.Name(string name)
        {
            Name = name;
        }

        public string GetName()
        {
            return Name;
        }

        #endregion
    }
}
