/*
 * Builds a no-movement event from an acceleration-delta condition. Its threshold is
 * VibrationNoMovement, default 30, and its pause is Pause, default 30 seconds. Create runs the
 * base checks, then stores the configuration and assigns a new Guid. Next it adds an accelerometer
 * handler that stops the multitask and sets it to Step1, and starts that multitask through the
 * shared helper with Pause as its time. Finally it attaches conditions to the accelerometer
 * handlers and appends actions. VibrationNoMovement and Pause read and write the condition and the
 * async task function directly.
 */
using System;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;

namespace GALVETIX.Swift.EL.Objects.Decorator.Events
{
    [DisplayNameAttribute("No Movement")]
    [XmlType(TypeName="DecoratorNoMovementEvent")]
    public class DecoratorNoMovementEvent : DecoratorEvents,IModels
    {
        /// <summary>
        /// Assigned in Create before CreateMultyTask or CreateAsyncTask read it.
        /// </summary>
        private SwiftElConfiguration config;

        /// <summary>
        /// One instance serves every handler that uses it, so changing VibrationNoMovement affects
        /// all of them.
        /// </summary>
        SwiftElConditionDeltaAcceleration accel = new SwiftElConditionDeltaAcceleration { DeltaThreshold = 30 };

        /// <summary>
        /// Task 0 preset to Start; it also stores Pause, which is passed on as the multitask time.
        /// </summary>
        SwiftElFuncSetAsyncTask setAsyncTask = new SwiftElFuncSetAsyncTask { TaskId = 0, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start, SecondsTimeout = 30};
   
        SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();

        SwiftElConditionAsyncTasksStopped _asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

        string _name = String.Empty;

        #region Параметры
        /// <summary>
        /// Имя  
        /// </summary>
        [DisplayName("Name")]
        [ReadOnly(true)]
        [XmlAttribute("Name")]
        [PropertyOrder("Name")]
        public string Name
        {
            get
            { return _name; }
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
        /// Значение ускорения
        /// </summary>
        [DisplayName("Vibration")]
        [Description("Значение вибрации(м/c)")]
        [XmlAttribute("Vibration")]
        [MaxLength(ushort.MaxValue)]
        [PropertyOrder("VibrationNoMovement")]
        public int VibrationNoMovement
        {
            get
            {
                // Cast to int, so a threshold above Int32.MaxValue would read negative; the
                // MaxLength attribute declares 65535.
                return (int)accel.DeltaThreshold;
            }
            set
            {
                if (value != (int)accel.DeltaThreshold)
                {
                    // A negative input wraps on the cast; for example, -1 becomes 4294967295.
                    accel.DeltaThreshold = (UInt32)value;
                    OnPropertyChanged("VibrationNoMovement");
                }
            }
        }

        /// <summary>
        /// Пауза между записями
        /// </summary>
        [DisplayName("Pause")]
        [Description("Пауза между записями(сек).")]
        [XmlAttribute("Pause")]
        [MaxLength(ushort.MaxValue)]
        [PropertyOrder("Pause")]
        public int Pause
        {
            get
            {
                return setAsyncTask.SecondsTimeout;
            }
            set
            {
                if (value != setAsyncTask.SecondsTimeout)
                {
                    setAsyncTask.SecondsTimeout = value;
                    OnPropertyChanged("Pause");
                }
            }
        }


        #endregion

        #region Создание мультитаск

        /// <summary>
        /// Создает мультитаск
        /// </summary>
        private void CreateMultyTask()
        {
            // The suffix is the current multitask count; for example, the name is UserMultiTask0
            // when none exist yet.
            string NameTask = "UserMultiTask" + config.SwiftMultiTasks.Count().ToString();

            // Each accelerometer event that satisfies accel stops the multitask and sets it to
            // Step1, which puts the task back at its first step.
            config.SwiftAccelerometerHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { accel},
                SwiftFuns = { new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask }
                 ,new SwiftElFuncSetMultiTaskGotoState(){TaskName = NameTask, MultiTaskStep = "Step1"}
                
                }
            });

            // Hands the task name, Pause and the configuration to the shared helper that starts
            // the multitask.
            Helpers.CreateMultyTask.CreateStartMultyTask(NameTask, Pause, config);
        }
        #endregion
        #region Cоздание таймаут таска


        /// <summary>
        /// Timer built on async task 0: a handler for the timeout condition, plus an accelerometer
        /// handler that starts the task whenever accel is met.
        /// </summary>
        private void CreateAsyncTask()
        {
            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { _asyncTasksTimeOut }
            });



            config.SwiftAccelerometerHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { accel},
                SwiftFuns = { setAsyncTask}
             
            });
        }
        #endregion

        #region IModels

        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            var result = base.Create(_config, actions, conditions);

            if (result == ErrorStatus.None)
            {
                base.Create(_config, actions, conditions);
                config = _config;
                config.ConfigurationGuid = Guid.NewGuid();

                // CreateMultyTask runs before AddConditiones, so the accelerometer handler it
                // builds is already in the collection named for AddConditiones.
                CreateMultyTask();
                AddConditiones(config, conditions, "SwiftAccelerometerHandlers");
                return AddActions(config, actions, null);
            }
            else
            {
                return result;
            }
        }




        #endregion


        #region Old
        /// <summary>
        /// Explicit IModels member that routes through Name, so the change notification still
        /// fires.
        /// </summary>
        void GALVETIX.Swift.EL.Objects.Decorator.IModels.Name(string name)
        {
            this.Name = name;
        }

        public string GetName()
        {
            return this.Name;
        }
        #endregion
    }
}
