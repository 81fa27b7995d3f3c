/*
 * Wires a beacon RSSI event into a SwiftElConfiguration by adding handlers that track the highest
 * BconRssi reported and then run this event's own pool handler. Create calls CreateMultyTask. The
 * first time, it builds the shared pool handlers "1", "2" and "RssiTout" plus a beacon multi task.
 * For later instances it only hooks this instance's Execute into the existing "2" and "RssiTout".
 * Between beacon reports, UserVariable1 holds the stored beacon id and UserVariable2 its RSSI. The
 * RSSI, KeepAlive and Name properties write straight into condition and function objects that are
 * placed by reference into the configuration.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions.ArithmeticFunctions;

namespace GALVETIX.Swift.EL.Objects.Decorator.Events
{
    /// <summary>
    /// Event decorator whose private fields are condition and function objects that end up inside
    /// configuration handlers, so property changes reach those handlers.
    /// </summary>
    public class DecoratorBitCointsEvent : DecoratorEvents, IModels
    {
        #region Construct

        public DecoratorBitCointsEvent()
            : base()
        {
            // Condition for the RssiTout handler: true when the stored RSSI in UserVariable2 is
            // greater than or equal to SecondOperand, which the RSSI property sets.
            logic.FirstOperand = TGlobalVariable.UserVariable2;
            logic.Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual;

            // Execute targets the pool handler whose name equals Name, kept in step by the Name
            // setter.
            Execute.ContinueIf = Functions.SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any;

            // deffender2 is the first function of the beacon multi task and defers the RssiTout
            // handler by the KeepAlive delay.
            deffender2.HandlerName = "RssiTout";
        }

        #endregion

        #region Private

        private SwiftElConfiguration config;
        private SwiftElFuncOverridingDefferedExecutionHandlerFromPool deffender = new SwiftElFuncOverridingDefferedExecutionHandlerFromPool();
        private SwiftElFuncOverridingDefferedExecutionHandlerFromPool deffender2 = new SwiftElFuncOverridingDefferedExecutionHandlerFromPool();
        /// <summary>
        /// Shared threshold condition, also written by the RSSI property.
        /// </summary>
        private SwiftElConditionLogical logic = new SwiftElConditionLogical(); 
        /// <summary>
        /// This one instance goes into handlers "2" and "RssiTout". In the else branch of
        /// CreateMultyTask it is appended to the existing shared handlers, so every event instance
        /// adds its own Execute to them.
        /// </summary>
        private SwiftElFuncExecuteHandlerFromPool Execute = new SwiftElFuncExecuteHandlerFromPool();
 
        void CreateMultyTask()
        {
            // Task id comes from the number of existing multi tasks, e.g. with 3 tasks it is
            // "UserMultiTask3". It is computed before anything is added, so it names both the
            // Step1 jump and the startup registration at the end.
            var taskId = "UserMultiTask" + config.SwiftMultiTasks.Count().ToString();
            //если задача Над закрыванием осуществляющей серию измерений еще не созданна
            if (!config.SwiftHandlersPool.Any(x => (((SwiftElHandler)x).Name.Equals("RssiTout")))) 
            {
                // Handler "1": when the reported BconId equals the stored UserVariable1, the
                // stored RSSI in UserVariable2 is refreshed with BconRssi.
                var checkRssi = new SwiftElHandler()
                {
                    Name = "1",
                    SwiftConditions = { 
                                new SwiftElConditionLogicalGVar() 
                                {
                                    Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.Equal,
                                    FirstOperand = TGlobalVariable.UserVariable1,
                                    SecondOperand = TGlobalVariable.BconId
                                } 
                            },
                    SwiftFuns = { 
                                new SwiftElFuncArithmeticWVariable() 
                                { 
                                    Variable = TGlobalRWVariable.UserVariable2, 
                                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, 
                                    Param = TGlobalVariable.BconRssi 
                                } 
                            }
                };

                // Handler "2": when the new BconRssi is at least the stored UserVariable2, it
                // stores that RSSI and the beacon id, then runs this event's handler through
                // Execute. E.g. stored 40 and reported 55 replaces both and fires; reported 30
                // leaves them unchanged.
                var newRssi = new SwiftElHandler()
                {
                    Name = "2",
                    SwiftConditions = { 
                                new SwiftElConditionLogicalGVar() 
                                {
                                    Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                                    FirstOperand = TGlobalVariable.UserVariable2,
                                    SecondOperand = TGlobalVariable.BconRssi
                                } 
                            },
                    SwiftFuns = { 
                                new SwiftElFuncArithmeticWVariable() 
                                { 
                                    Variable = TGlobalRWVariable.UserVariable2, 
                                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, 
                                    Param = TGlobalVariable.BconRssi 
                                },
                                new SwiftElFuncArithmeticWVariable() 
                                { 
                                    Variable = TGlobalRWVariable.UserVariable1, 
                                    Action = SwiftElFuncArithmeticWVariable.TArithmeticWVariable.Set, 
                                    Param = TGlobalVariable.BconId 
                                },
                                Execute
                        }
                };
                // logic is the same object whose SecondOperand the RSSI property writes, so
                // RssiTout uses the threshold set by the user. The operand and operation are set
                // again here before the condition is placed.
                logic.FirstOperand = TGlobalVariable.UserVariable2;
                logic.Operation = Conditions.LogicalConditions.SwiftElConditionBaseLogical.SwiftLogicalConditionID.GreaterOrEqual;
                // Handler "RssiTout": once the stored RSSI reaches the RSSI threshold, both user
                // variables are reset and this event's handler is run. deffender2 refers to it by
                // this exact name.
                var RssiTOut = new SwiftElHandler()
                {
                    Name = "RssiTout",
                    SwiftConditions = { 
                                logic
                            },
                    SwiftFuns = { 
                                new SwiftElFuncUnaryArithmetic() 
                                { 
                                    Variable = TGlobalRWVariable.UserVariable2, 
                                    Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset 
                                },
                                new SwiftElFuncUnaryArithmetic() 
                                { 
                                    Variable = TGlobalRWVariable.UserVariable1, 
                                    Action = SwiftElFuncUnaryArithmetic.TUnaryArithmetic.Reset 
                                },
                                Execute
                        }
                };

                // Pool handler named after this event; running it moves the multi task to Step1.
                // AddConditiones later finds it as the last pool entry with this Name.
                var setMultyTsk = new SwiftElHandler()
                {
                    Name = Name,
                    SwiftFuns = { 
                                new SwiftElFuncSetMultiTaskGotoState() 
                                {
                                    MultiTaskStep = "Step1",
                                    TaskName = taskId
                                } 
                            }
                };
              
                // All four go into the pool so that the beacon multi task and the Execute
                // functions can call them by name.
                config.SwiftHandlersPool.Add(checkRssi);
                config.SwiftHandlersPool.Add(newRssi);
                config.SwiftHandlersPool.Add(RssiTOut);
                config.SwiftHandlersPool.Add(setMultyTsk);

                //добавляем мультизадачу
                var myMultiTask = new SwiftElHandler()
                {
                    Name = taskId,
                    SwiftFuns = { 
                                deffender2,
                                new SwiftElFuncExecuteHandlerFromPool() 
                                { 
                                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.HandlerHasNotExecuted, 
                                    HandlerName = "1" 
                                },
                                new SwiftElFuncExecuteHandlerFromPool() 
                                { 
                                    ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any, 
                                    HandlerName = "2" 
                                }
                            }
                };
                // Beacon multi task: it schedules RssiTout through deffender2, then runs "1" and
                // "2". The call to "1" uses HandlerHasNotExecuted as its ContinueIf, while the
                // call to "2" uses Any.
                config.SwiftBconHandlers.Add(myMultiTask);
            }
            else
            {
                // The shared handlers already exist from an earlier instance. Only this event's
                // own Step1 handler is added, and its Execute is appended to "RssiTout" and "2" so
                // one shared detection also runs this event.
                var setMultyTsk = new SwiftElHandler()
                {
                    Name = Name,
                    SwiftFuns = { 
                                new SwiftElFuncSetMultiTaskGotoState() 
                                {
                                    MultiTaskStep = "Step1",
                                    TaskName = taskId
                                } 
                            }
                };
                ((SwiftElHandler)config.SwiftHandlersPool.Where(x => (((SwiftElHandler)x).Name.Equals("RssiTout"))).First()).SwiftFuns.Add(Execute);
                ((SwiftElHandler)config.SwiftHandlersPool.Where(x => (((SwiftElHandler)x).Name.Equals("2"))).First()).SwiftFuns.Add(Execute);
                // After either branch, the multi task is registered through CreateStartMultyTask
                // with the argument 1.
                config.SwiftHandlersPool.Add(setMultyTsk);
            }
            //добавление задачи синхрониз над пдключением,  начал измерений и Rssi
            Helpers.CreateMultyTask.CreateStartMultyTask(taskId, 1, this.config);
            
        }
        #endregion

        #region Public

        /// <summary>
        /// Continues only when base.Create returns 0. It then stores the configuration, assigns a
        /// new ConfigurationGuid, builds the handlers, attaches conditions and returns the status
        /// from AddActions. Any other base status is returned unchanged.
        /// </summary>
        public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions)
        {
            var status = base.Create(_config, actions, conditions);
            if (status == 0)
            {
                var status2 = base.Create(_config, actions, conditions);
                // config must be set before CreateMultyTask, which reads its multi tasks and
                // handler pool.
                config = _config;
                config.ConfigurationGuid = Guid.NewGuid();
                // создаем мультизадачу
                this.CreateMultyTask();

                // Must follow CreateMultyTask, since AddConditiones looks up the handler named
                // Name that CreateMultyTask adds to the pool.
                AddConditiones(config, conditions, "HandlersPool");
                return AddActions(config, actions, null);
            }
            return status;
        }

        /// <summary>
        /// Gives every decorator condition the last pool handler whose Name matches. Nothing
        /// happens on an empty pool, and if no handler matches, GetAction receives null.
        /// </summary>
        public override void AddConditiones(SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
        {
            if (typeConf.SwiftHandlersPool.Any())
            {
                var firstOrDefault = ((SwiftElHandler)typeConf.SwiftHandlersPool.LastOrDefault(x => x.Name.Equals(Name)));
                foreach (var conditione in conditiones)
                {
                    conditione.GetAction(firstOrDefault);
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
            // Renaming also retargets the shared Execute function, so it then runs the pool
            // handler with the new name.
            set { if (_name != value) { _name = value; Execute.HandlerName = value; OnPropertyChanged("Name"); } }
        }

        [XmlAttribute("Timer")]
        public int Timer
        {
            // Stored as deffender's delay. The setter converts with (uint), so in an unchecked
            // context a negative value wraps around, e.g. -1 becomes 4294967295.
            get { return (int)deffender.MilisecondsDelay; }
            set
            {
                if (value != (long)deffender.MilisecondsDelay)
                {
                    deffender.MilisecondsDelay = (uint)value;
                    OnPropertyChanged("Timer");
                }
            }
        }

        [XmlAttribute("RSSI")]
        public int RSSI
        {
            // Threshold for RssiTout, kept as logic.SecondOperand; change notification is raised
            // only when the value differs.
            get { return (int)logic.SecondOperand; }
            set
            {
                if (value != (int)logic.SecondOperand)
                {
                    logic.SecondOperand = (uint)value;
                    OnPropertyChanged("RSSI");
                }
            }
        }

        [XmlAttribute("KeepAlive")]
        public int KeepAlive
        {
            // Delay of deffender2, i.e. how long RssiTout is deferred each time the beacon multi
            // task runs.
            get { return (int)deffender2.MilisecondsDelay; }
            set
            {
                if (value != (int)deffender2.MilisecondsDelay)
                {
                    deffender2.MilisecondsDelay = (uint)value;
                    OnPropertyChanged("KeepAlive");
                }
            }
        }

        #endregion


        /// <summary>
        /// Explicit IModels member that sets Name, which also updates Execute's target.
        /// </summary>
        void IModels.Name(string name)
        {
            Name = name;
        }

        public string GetName()
        {
            return Name;
        }
    }
}
