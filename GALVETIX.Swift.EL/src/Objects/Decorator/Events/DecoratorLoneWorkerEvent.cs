/*
 * Turns a lone-worker event into handlers added to a SwiftElConfiguration. Create first runs the
 * base checks, then stores the configuration and gives it a new Guid. It then turns each region or
 * radial-region condition into a start condition plus a stop condition that tests the opposite
 * side. CreateMultyTask adds handlers that stop and step a multitask named after the current
 * multitask count, passes Time to the shared helper that starts it, and adds a physical user input
 * handler that stops it. Actions are appended last through AddActions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GALVETIX.Swift.EL.Objects;
using GALVETIX.Swift.EL.Objects.Decorator;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Functions;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Enums;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Functions.TreceEventFunctions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using System.Reflection;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;

namespace GALVETIX.Swift.EL.Objects.Decorator.Events
{
    [DisplayNameAttribute("Lone Worker")]
    [XmlType(TypeName="DecoratorLoneWorkerEvent")]
    public class DecoratorLoneWorkerEvent : DecoratorEvents,IModels
    {
        /// <summary>
        /// Assigned in Create; CreateMultyTask and CreateAsyncTask read it, so they work only after
        /// Create has set it.
        /// </summary>
        private SwiftElConfiguration config;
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
        /// Время (сек)
        /// </summary>
        [DisplayName("Time")]
        [Description("Время(сек).")]
        [XmlAttribute("Time")]
        [MaxLength(Int32.MaxValue)]
        [PropertyOrder("Time")]
        public int Time
        {
            get
            {
                // Backed by setAsyncTask, whose default is 1800 seconds; Create passes this value
                // to the multitask helper.
                return setAsyncTask.SecondsTimeout;
            }
            set
            {
                if (value != setAsyncTask.SecondsTimeout)
                {
                    setAsyncTask.SecondsTimeout = value;
                    OnPropertyChanged("Time");
                }
            }
        }


        #endregion

     
        /// <summary>
        /// Task 0 preset to Start with an 1800-second timeout; it also stores the Time value.
        /// </summary>
        SwiftElFuncSetAsyncTask setAsyncTask = new SwiftElFuncSetAsyncTask { TaskId = 0, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start, SecondsTimeout = 1800};
   
        SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();
  
        /// <summary>
        /// Stop counterpart for task 0; CreateAsyncTask puts it before setAsyncTask in one handler,
        /// so user input issues a stop followed by a start for the same task.
        /// </summary>
        SwiftElFuncSetAsyncTask setAsyncTaskStop = new SwiftElFuncSetAsyncTask { TaskId = 0, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop, SecondsTimeout = 1 };


        /// <summary>
        /// Создает мультитаск
        /// </summary>
        private void CreateMultyTask(bool withCondit, List<SwiftElCondition> startConds , List<SwiftElCondition> stopConditions)
        {
            // The suffix is the number of multitasks already in the configuration; for example,
            // with two present, the name is LoneWorker2. This name ties together every handler
            // built below.
            string NameTask = "LoneWorker" + config.SwiftMultiTasks.Count().ToString();

            // Multitask-stopped condition for this task, used only by the region start handler
            // below.
            SwiftElConditionMultiTaskStopped stop = new SwiftElConditionMultiTaskStopped();
            stop.Tasks.Add(NameTask);

            SwiftElHandler StopHandlerRegions;

            // With no conditions, the multitask is stopped and moved to its next step at device
            // start, so it does not depend on position.
            if (!withCondit)
            {
                config.SwiftStartHandlers.Add(new SwiftElHandler
                {
                    SwiftFuns = { 
                        new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask } ,
                        new SwiftElFuncSetMultiTaskNextStep(){TaskName = NameTask}
                    }
                });


             

                // Hands the task name, Time and the configuration to the shared helper that starts
                // the multitask.
                Helpers.CreateMultyTask.CreateStartMultyTask(NameTask, Time,config);

              
                  StopHandlerRegions = new SwiftElHandler
                {
                    SwiftFuns = { 
                        new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask } ,
                        new SwiftElFuncSetMultiTaskNextStep(){TaskName = NameTask}
                    }
                };
                // Physical user input repeats the same stop and next-step pair that device start
                // uses.
                config.SwiftPhysicalUserInputHandlers.Add(StopHandlerRegions);  
                // Returns early, so none of the region handlers below are added.
                return;


            }



            ///Создадим обработчик старта мультитаска
            config.SwiftRegionHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { stop },
                SwiftFuns = { new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask }, new SwiftElFuncSetMultiTaskNextStep() { TaskName = NameTask } }
            });
            // Appends every start condition to the handler just added; Last() is that handler
            // because nothing is added to SwiftRegionHandlers in between.
            foreach (var t in startConds)
            {
                ((SwiftElHandler)config.SwiftRegionHandlers.Last()).SwiftConditions.Add(t);
            }

            // The second handler stops the multitask when its state compares Less than Step2 and
            // every stop condition appended below also holds.
            config.SwiftRegionHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { new SwiftElConditionLogicalMultiTaskState() { Operation = SwiftElConditionBaseLogical.SwiftLogicalConditionID.Less, MultiTaskID = NameTask, MultiTaskStep = "Step2"} ,  },
                SwiftFuns = { new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask } }
            });
            // Same Last() pattern as above, this time for the stop handler.
            foreach (var t in stopConditions)
            {
                ((SwiftElHandler)config.SwiftRegionHandlers.Last()).SwiftConditions.Add(t);
            }

            Helpers.CreateMultyTask.CreateStartMultyTask(NameTask, Time,config);

            // Unlike the branch with no conditions, user input here only stops the task, and the
            // region start handler applies the next step.
            var StopHandler = new SwiftElHandler
            {
                SwiftFuns = { 
                    new SwiftElFuncSetMultiTaskStop() { TaskName = NameTask } ,
                }
            };
            config.SwiftPhysicalUserInputHandlers.Add(StopHandler); 
        }


        #region Cоздание таймаут таска


        /// <summary>
        /// Timer built on async task 0: a handler for the timeout condition, a start at device
        /// start, and a stop-then-start on physical user input.
        /// </summary>
        private void CreateAsyncTask()
        {
            config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler
            {
                SwiftConditions = { _asyncTasksTimeOut }
            });

            config.SwiftStartHandlers.Add(new SwiftElHandler
            {
                SwiftFuns = { setAsyncTask }
            });


            var StopHandler = new SwiftElHandler
            {
                SwiftFuns = { 
                    setAsyncTaskStop ,
                    setAsyncTask
                }
            };
            config.SwiftPhysicalUserInputHandlers.Add(StopHandler);  
            
        }
        #endregion

        #region IModels

        /// <summary>
        /// Looks up the configuration property by name through reflection and passes the
        /// second-to-last handler of that collection to each condition's GetAction.
        /// </summary>
        public override void AddConditiones(SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
        {
            PropertyInfo type = typeConf.GetType().GetProperties().
                Where(x => x.Name == nameProperty).FirstOrDefault();
            if (type != null)
            {
                // If the property holds something other than a SwiftElObservableCollection of
                // SwiftElHandler, the result is null and no conditions are attached.
                SwiftElObservableCollection<SwiftElHandler> collect = type.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;

                // Needs at least two handlers; for example, with 3 handlers the target is index 1,
                // and with 0 or 1 handlers nothing is attached.
                if (collect != null && collect.Any() && collect.Count > 1)
                {
                    SwiftElHandler targetObj = collect[collect.Count - 2] as SwiftElHandler;

                    foreach (var item in conditiones)
                    {
                        item.GetAction(targetObj);
                    }
                }
            }
        }


        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            // Base checks come first; any status other than None is returned unchanged and nothing
            // is added.
            var result = base.Create(_config, actions, conditions);

            if (result == ErrorStatus.None)
            {
                base.Create(_config, actions, conditions);
                config = _config;
                // Each successful Create gives the configuration a new Guid.
                config.ConfigurationGuid = Guid.NewGuid();
                // Any condition at all takes the region branch; a PinsCondition alone adds
                // nothing, so CreateMultyTask receives two empty lists.
                if (conditions.Any())
                {
                    List<SwiftElCondition> startConds = new List<SwiftElCondition>();
                    List<SwiftElCondition> stopConditions = new List<SwiftElCondition>();

                    foreach (var condition in conditions)
                    {
                        if (condition is RegionCondition)
                        {
                            RegionCondition regionCondition = condition as RegionCondition;

                            // Input means start inside the regions and stop outside them; both
                            // conditions get the same region list.
                            if (regionCondition.Condition == EnumRegionCondition.Input)
                            {
                                SwiftElConditionInRegions inregion = new SwiftElConditionInRegions();
                                SwiftElConditionOutRegions outregion = new SwiftElConditionOutRegions();
                                foreach (var region in regionCondition.Regions)
                                {
                                    inregion.Regions.Add(region);
                                    outregion.Regions.Add(region);
                                }

                                startConds.Add(inregion);
                                stopConditions.Add(outregion);
                            }
                            else
                            {
                                // Every other condition value mirrors the Input case: start
                                // outside the regions, stop inside them.
                                SwiftElConditionOutRegions outregion = new SwiftElConditionOutRegions();
                                SwiftElConditionInRegions inregion = new SwiftElConditionInRegions();
                                foreach (var region in regionCondition.Regions)
                                {
                                    outregion.Regions.Add(region);
                                    inregion.Regions.Add(region);
                                }
                                startConds.Add(outregion);
                                stopConditions.Add(inregion);
                            }
                        }
                        else if (condition is PinsCondition)
                        {
                            
                        }
                        else if (condition is RadialRegionRadiusCondition)
                        {
                            RadialRegionRadiusCondition radius = condition as RadialRegionRadiusCondition;

                            // Same pairing for a radial region; the in and out conditions share
                            // one RadialRegion reference.
                            if (radius.Condition == EnumRegionCondition.Input)
                            {
                                Conditions.SwiftRegionsConditionsGVar.SwiftElConditionInRadius inradius = new Conditions.SwiftRegionsConditionsGVar.SwiftElConditionInRadius();
                                Conditions.SwiftRegionsConditionsGVar.SwiftElConditionOutRadius outradius = new Conditions.SwiftRegionsConditionsGVar.SwiftElConditionOutRadius();
                                inradius.RadialRegion = radius.RadialRegion;
                                outradius.RadialRegion = radius.RadialRegion;
                                startConds.Add(inradius);
                                stopConditions.Add(outradius);
                            }
                            else
                            {
                                Conditions.SwiftRegionsConditionsGVar.SwiftElConditionOutRadius outradius = new Conditions.SwiftRegionsConditionsGVar.SwiftElConditionOutRadius();
                                Conditions.SwiftRegionsConditionsGVar.SwiftElConditionInRadius inradius = new Conditions.SwiftRegionsConditionsGVar.SwiftElConditionInRadius();
                                outradius.RadialRegion = radius.RadialRegion;
                                inradius.RadialRegion = radius.RadialRegion;
                                startConds.Add(outradius);
                                stopConditions.Add(inradius);
                            }
                        }

                    }

                    // Collects all start conditions into one handler and all stop conditions into
                    // another.
                    CreateMultyTask(true, startConds, stopConditions);
                }
                else
                {
                    CreateMultyTask(false, null, null); 
                }
            



                // Passes no handler property name to AddActions, unlike the telemetry event, which
                // names SwiftPinsHandlers.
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
