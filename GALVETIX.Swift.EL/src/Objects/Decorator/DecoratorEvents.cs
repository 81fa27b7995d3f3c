/*
 * Turns lists of decorator actions and conditions into handlers, timed async tasks and multi-task
 * steps inside a SwiftElConfiguration, and serves as an XML-serializable base for the event types
 * in its XmlInclude list. AddActions is the entry point. When async handlers exist and no
 * collection name is given, it chains actions through timer-triggered async handlers via
 * AddNewTask. Otherwise it extends the last multi-task through CreateMuklyTask, or
 * AddActionsForEventWithoutTimer hooks a named handler collection to a new multi-task and then
 * fills it. CreateMuklyTask builds sequential "StepN" entries through AddStepMultyTask and shares
 * a countPause counter passed by reference. Property changes other than Name are re-raised through
 * PropertyChangedEvents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.Decorator.Events;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
    /// <summary>
    /// The XmlInclude list lets XmlSerializer write and read these derived types wherever a member
    /// typed as DecoratorEvents is serialized.
    /// </summary>
    [XmlInclude( typeof( DecoratorBitCointsEvent ) )]
    [XmlInclude( typeof( DecoratorTelemetryEvent ) )]
    [XmlInclude( typeof( DecoratorLoneWorkerEvent ) )]
    [XmlInclude( typeof( DecoratorAccelerometerEvent ) )]
    [XmlInclude( typeof( DecoratorNoMovementEvent ) )]
    [XmlInclude( typeof( DecoratorSpeedEvent ) )]
    [XmlInclude( typeof( DecoratorRegionEvent ) )]
    [XmlInclude( typeof( DecoratorCrashDetectEvent ) )]
    [XmlInclude( typeof( DecoratorRegionInputEvent ) )]
    [XmlInclude( typeof( PeriodicCheckCondition ) )]
    public class DecoratorEvents : BusinessEntityBaseEl
    {
        /// <summary>
        /// Subscribes to its own PropertyChanged so that changes can be forwarded through
        /// PropertyChangedEvents.
        /// </summary>
        public DecoratorEvents()
        {
            PropertyChanged += DecoratorEvents_PropertyChanged;
        }

        private void DecoratorEvents_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            // Changes to Name, and notifications with a null or empty property name, are not
            // forwarded; any other name is re-raised with this object as sender.
            if (e.PropertyName != "Name" && !string.IsNullOrEmpty(e.PropertyName) )
                if ( PropertyChangedEvents != null )
                   PropertyChangedEvents( this, new System.ComponentModel.PropertyChangedEventArgs( e.PropertyName ) );
        }

        private bool _changeField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvents;
        /// <summary>
        /// A real change notifies "ChangeField", which the handler above also forwards; assigning
        /// the current value raises nothing.
        /// </summary>
        public bool ChangeField
        {
            get
            {
                return _changeField;
            }
            set
            {
                if ( _changeField != value )
                {
                    _changeField = value;
                    OnPropertyChanged("ChangeField");
                }
            }
        }

        /// <summary>
        /// Gives the value callers use as a step's SecondsTimeout: the first property marked with
        /// TimeAttribute, but only when the object's type itself also carries TimeAttribute.
        /// </summary>
        private int FindTimeForObject(object func)
        {
            if ( Attribute.GetCustomAttributes( func.GetType() ).Any( x => x is TimeAttribute ) )
            {
                var tms = ( from fl in func.GetType().GetProperties() 
                            let attrnums = fl.GetCustomAttributes( typeof(TimeAttribute), true ).FirstOrDefault()
                            where attrnums is TimeAttribute
                            select fl ).FirstOrDefault();

                // The property value is unboxed directly, so that property must hold an int.
                if ( tms != null )
                    return (int)tms.GetValue( func, null );
            }

            // Falls back to 1 when the type lacks TimeAttribute or none of its properties has it.
            return 1;
        }

        /// <summary>
        /// Hooks the handler collection named by nameCollection to a newly added multi-task and
        /// then fills that task's steps from functions through CreateMuklyTask.
        /// </summary>
        private  ErrorStatus AddActionsForEventWithoutTimer(string paramCheck, SwiftElConfiguration config, string nameCollection, ObservableCollection<DecoratorActions> functions, ref int countPause )
        {
            // The collection is found by property name through reflection; an unknown name leaves
            // pInf null and the method returns None without changes.
            PropertyInfo pInf = ( from pr in config.GetType().GetProperties() where pr.Name == nameCollection select pr ).FirstOrDefault();

            var err = ErrorStatus.None;
            if ( pInf != null )
            {
                // A property of another type gives null from the as-cast and, like an empty
                // collection, is skipped.
                var asyncCollection = pInf.GetValue(config, null) as SwiftElObservableCollection<SwiftElHandler>;
                if ( asyncCollection != null && asyncCollection.Any() )
                {
                    try
                    {
                        var count = asyncCollection.Count();
                        SwiftElHandler lastSwiftElHandler = null;
                        SwiftElHandler lastSwiftElHandlerForFalse = null;

                        // With two or more handlers, the second-to-last gets a jump to Step1 and
                        // the last gets a stop, each only if it holds a SwiftElConditionLogical;
                        // with a single handler, both branches below pick it, so it always gets
                        // the jump.
                        if ( count > 1 )
                        {
                            if ( ((SwiftElHandler)asyncCollection[ count - 2 ]).SwiftConditions.Any( x => x is SwiftElConditionLogical ) )
                                lastSwiftElHandler = (SwiftElHandler)asyncCollection[ count - 2 ];

                            if ( ( (SwiftElHandler)asyncCollection.Last() ).SwiftConditions.Any( x => x is SwiftElConditionLogical ) )
                                lastSwiftElHandlerForFalse = (SwiftElHandler)asyncCollection.Last();
                        }
                        else if ( ((SwiftElHandler)asyncCollection.Last()).SwiftConditions.Any( x => x is SwiftElConditionLogical ) )
                            lastSwiftElHandler = (SwiftElHandler)asyncCollection.Last();
                        else
                            lastSwiftElHandler = (SwiftElHandler)asyncCollection.Last();

                        // The goto targets Step1, the first name AddStepMultyTask gives to a step
                        // in the new task.
                        if ( lastSwiftElHandler != null )     
                             lastSwiftElHandler.SwiftFuns.Add( new SwiftElFuncSetMultiTaskGotoState() { MultiTaskStep = "Step1", TaskName = "UserMultiTask" + config.SwiftMultiTasks.Count() } );

                        if (lastSwiftElHandlerForFalse != null )
                        {
                            lastSwiftElHandlerForFalse.SwiftFuns.Add( new SwiftElFuncSetMultiTaskStop() { TaskName = "UserMultiTask" + config.SwiftMultiTasks.Count() } );
                        }
                        // All three names use the task count taken before the Add, so they match;
                        // e.g. with two existing multi-tasks, the goto, the stop and the new task
                        // all read "UserMultiTask2".
                        var MultyTasks = new SwiftElMultiTask() { Name = "UserMultiTask" + config.SwiftMultiTasks.Count.ToString() };
                        config.SwiftMultiTasks.Add( MultyTasks );
                        // Builds the steps in the new multi-task, which is now the last one.
                        err = CreateMuklyTask( config, ref countPause, functions );
                    }
                    catch ( Exception er )
                    {
                        // An exception here leaves err at None, so the caller sees no error.
                        var error = er.Message;
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Appends one step named "Step" + (count + 1), so names run Step1, Step2 and so on in
        /// order of addition. The step is the final timed one when countSteps equals countPause -
        /// 1: its timeout runs stopTimer, while any other step's timeout runs taskNextStep. The
        /// same stopTimer and taskNextStep objects are placed in every step that uses them.
        /// </summary>
        private SwiftMultiTaskStep AddStepMultyTask(SwiftElMultiTask MultyTasks, int countSteps, int countPause, SwiftElHandler openStepElHandler,  SwiftElFuncSetMultiTaskStop stopTimer, SwiftElFuncSetMultiTaskNextStep taskNextStep  )
        {
            if ( countSteps == countPause - 1 )
            {
                // For a task whose name contains "ManDown", the final step advances instead of
                // stopping, and a further step is returned for the caller to append.
                if ( stopTimer.TaskName.Contains( "ManDown" ) )
                {
                    MultyTasks.MultiTaskSteps.Add( new SwiftMultiTaskStep() {Name = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ), OpenStepElHandler = openStepElHandler, TaskTimeOutElHandler = new SwiftElHandler() { SwiftFuns = { new SwiftElFuncSetMultiTaskNextStep() { TaskName = MultyTasks.Name } } }} );
                    // The returned step restarts the timer for 1 second, and its timeout jumps
                    // back to its own name, so it repeats.
                    var OpenHandler = new SwiftElHandler();
                    OpenHandler.SwiftFuns.Add( new SwiftElFuncSetMultiTaskRestartTimer() { TaskName = MultyTasks.Name, SecondsTimeout = 1 } );
                    // Count already includes the step just added; e.g. with 3 steps after that
                    // Add, the returned step and its goto target are both "Step4".
                    return new SwiftMultiTaskStep() { Name = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ), OpenStepElHandler = OpenHandler, TaskTimeOutElHandler = new SwiftElHandler() { SwiftFuns = { new SwiftElFuncSetMultiTaskGotoState() { TaskName = MultyTasks.Name, MultiTaskStep = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ) } } } };
                }
                MultyTasks.MultiTaskSteps.Add( new SwiftMultiTaskStep() { Name = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ), OpenStepElHandler = openStepElHandler, TaskTimeOutElHandler = new SwiftElHandler() { SwiftFuns = { stopTimer } } } );
            }
            else
                MultyTasks.MultiTaskSteps.Add( new SwiftMultiTaskStep() { Name = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ), OpenStepElHandler = openStepElHandler, TaskTimeOutElHandler = new SwiftElHandler() { SwiftFuns = { taskNextStep } } } );
            // Null tells the caller there is no extra step to append.
            return null;
        }

        /// <summary>
        /// Closes the current async handler and opens the next one. The action goes into AsyncTask,
        /// and a new handler is created whose condition fires when async timer countPause times
        /// out. The action's stop part goes into that new handler, which is appended to
        /// SwiftAsyncTaskHandlers and returned so later actions land in it. E.g. countPause 3 gives
        /// a handler waiting on timer 3, and the caller continues with 4.
        /// </summary>
        private SwiftElHandler AddNewTask(SwiftElHandler AsyncTask, DecoratorActions func, SwiftElConfiguration config, ref int countPause)
        {
            func.GetAction( AsyncTask );
            var ctim = new SwiftElConditionAsyncTasksTimeOut();
            ctim.Timers.Add( (byte)countPause );
            AsyncTask = new SwiftElHandler() { SwiftConditions = { ctim } };
            
            
            func.GetActionStop( AsyncTask );
            config.SwiftAsyncTaskHandlers.Add( AsyncTask );
            countPause += 1;
            
            return AsyncTask;
        }

        /// <summary>
        /// Adds steps to the last multi-task in config: one or two steps per timed action (pause,
        /// tone, emergency send), while other actions join the open handler of the current step.
        /// countPause is reset to 1 and counts the timed steps built so far. muchAction, the number
        /// of IActionMustStop actions, decides which step is final. Returns MultyTaskLimit at 9
        /// steps; an empty task list or a caught exception gives None.
        /// </summary>
        private ErrorStatus CreateMuklyTask(SwiftElConfiguration config, ref int countPause, ObservableCollection<DecoratorActions> functions)
        {
            try
            {
                var muchAction = functions.Where( x => x is IActionMustStop ).Count();

                if ( config.SwiftMultiTasks.Any() )
                {
                    var MultyTasks = (SwiftElMultiTask) config.SwiftMultiTasks.Last();
                    if ( MultyTasks.MultiTaskSteps.Count < 9 )
                    {
                        // OpenStep carries over between iterations: the first timed action adds
                        // its timer to this handler, later ones (countPause > 2) replace it with a
                        // fresh handler, and plain actions after a timed one are added to
                        // whichever OpenStep is current.
                        var OpenStep = new SwiftElHandler();
                        SwiftElFuncSetMultiTaskNextStep actionNextStep = new SwiftElFuncSetMultiTaskNextStep();
                        actionNextStep.TaskName = MultyTasks.Name;
                        SwiftElFuncSetMultiTaskStop actionTimerOut = new SwiftElFuncSetMultiTaskStop();
                        actionTimerOut.TaskName = MultyTasks.Name;
                        countPause = 1;
                        var countFunc = 0;
                        foreach ( var func in functions )
                        {
                            // The limit is checked before each function, so steps already added
                            // before it is reached stay in the task.
                            if ( MultyTasks.MultiTaskSteps.Count > 8 )
                            {
                                return ErrorStatus.MultyTaskLimit;
                            }
                            else if ( func is DecoratorSendEmergancyMot )
                            {
                                // Emergency sends get a 1-second step. This test is separate from
                                // the pause and tone chain below, so an emergency action that is
                                // neither a pause nor a tone also goes through the final else
                                // branch.
                                countPause += 1;
                                var timer = new SwiftElFuncSetMultiTaskRestartTimer();
                                timer.TaskName = MultyTasks.Name;
                                timer.SecondsTimeout = 1;

                                // E.g. the first timed action raises countPause from 1 to 2 and
                                // reuses the initial OpenStep; the second raises it to 3 and gets
                                // a new handler.
                                if ( countPause > 2 )
                                    OpenStep = new SwiftElHandler() { SwiftFuns = { timer } };
                                else
                                    OpenStep.SwiftFuns.Add( timer );
                                
                                var createSteps = AddStepMultyTask( MultyTasks, muchAction, countPause, OpenStep, actionTimerOut, actionNextStep );
                                if ( createSteps != null )
                                    MultyTasks.MultiTaskSteps.Add( createSteps );
                            }

                            if ( func is DecoratorPauseAction )
                            {
                                countPause += 1;
                                var timer = new SwiftElFuncSetMultiTaskRestartTimer();
                                timer.TaskName = MultyTasks.Name;
                                // A pause's step waits for the pause's own Time in seconds.
                                timer.SecondsTimeout = ( (DecoratorPauseAction)func ).Time;

                                if ( countPause > 2 )
                                    OpenStep = new SwiftElHandler() { SwiftFuns = { timer } };
                                else
                                    OpenStep.SwiftFuns.Add( timer );

                                // When a next function exists and need not be stopped, two steps
                                // are built. The pause step is passed newPause - 1, so it is final
                                // only when muchAction equals countPause - 2. A second step covers
                                // the following action, timed by its TimedDisplayAction for a text
                                // display or 1 second otherwise.
                                if ( countFunc + 1 < functions.Count && !( functions[ countFunc + 1 ] is IActionMustStop ) )
                                {
                                    var newPause = countPause;
                                    AddStepMultyTask( MultyTasks, muchAction, newPause - 1, OpenStep, actionTimerOut, actionNextStep );
                                    var timer2 = new SwiftElFuncSetMultiTaskRestartTimer();
                                    timer2.TaskName = MultyTasks.Name;
                                    timer2.SecondsTimeout = functions[ countFunc + 1 ] is DecoratorTextDisplayAction ? ( (DecoratorTextDisplayAction)functions[ countFunc + 1 ] ).TimedDisplayAction : 1;
                                    // If the following action is neither a pause nor a tone, the
                                    // final else branch adds it to this OpenStep, since countPause
                                    // is above 1 by then.
                                    OpenStep = new SwiftElHandler() { SwiftFuns = { timer2 } };

                                    AddStepMultyTask( MultyTasks, muchAction, countPause, OpenStep, actionTimerOut, actionNextStep );

                                }
                                else
                                {
                                    AddStepMultyTask( MultyTasks, muchAction, countPause, OpenStep, actionTimerOut, actionNextStep );
                                }
                            }
                            else if ( func is DecoratorToneAction )
                            {
                                // The tone action is marked as running inside this multi-task, by
                                // name, before its handlers are built.
                                countPause += 1;
                                ( (DecoratorToneAction)func ).MultyTask = true;
                                ( (DecoratorToneAction)func ).NameMultyTask = MultyTasks.Name;

                                // CloseStep and StopStep each receive the tone's stop part and
                                // become the new step's CloseStepElHandler and StopTaskElHandler.
                                var CloseStep = new SwiftElHandler();
                                var StopStep = new SwiftElHandler();
                                func.GetActionStop( CloseStep );
                                func.GetActionStop( StopStep );
                                if ( countPause > 2 )
                                    OpenStep = new SwiftElHandler();

                                var createSteps = AddStepMultyTask( MultyTasks, muchAction, countPause, OpenStep , actionTimerOut, actionNextStep );
                                // Last() is the step AddStepMultyTask just appended; an extra
                                // ManDown step is only appended afterwards, so it does not get
                                // these handlers.
                                MultyTasks.MultiTaskSteps.Last().CloseStepElHandler = CloseStep;
                                MultyTasks.MultiTaskSteps.Last().StopTaskElHandler = StopStep;

                                // The tone's start action goes into OpenStep, the handler just
                                // passed as the step's open handler.
                                func.GetAction( OpenStep );
                                if ( createSteps != null )
                                    MultyTasks.MultiTaskSteps.Add( createSteps );
                            }
                            else
                            {
                                // A plain action met before any timed step, on a task with at most
                                // one step, gets a step of its own, timed by FindTimeForObject.
                                if ( countPause == 1 && ( MultyTasks.MultiTaskSteps.Count() == 1 || !MultyTasks.MultiTaskSteps.Any() ) )
                                {
                                    var timer = new SwiftElFuncSetMultiTaskRestartTimer();
                                    timer.TaskName = MultyTasks.Name;
                                    timer.SecondsTimeout = FindTimeForObject( func );
                                    SwiftElHandler OpenStep1 = new SwiftElHandler() { SwiftFuns = { timer } };
                                    func.GetAction( OpenStep1 );
                                    if ( countFunc + 1 < functions.Count )
                                    {
                                        // Passing countPause as both counts makes the end test
                                        // false, so this step always advances while more functions
                                        // follow.
                                        AddStepMultyTask( MultyTasks, countPause, countPause, OpenStep1, actionTimerOut, actionNextStep );
                                    }
                                    else
                                    {
                                        // As the last function, it uses muchAction and can become
                                        // the final, stopping step; e.g. with no IActionMustStop
                                        // actions, muchAction 0 equals countPause - 1 = 0.
                                        var createSteps = AddStepMultyTask( MultyTasks, muchAction, countPause, OpenStep1, actionTimerOut, actionNextStep );
                                        if ( createSteps != null )
                                            MultyTasks.MultiTaskSteps.Add( createSteps );
                                    }
                                    
                                }
                                else
                                {
                                    // Reached with countPause 1 when the task already has two or
                                    // more steps; the action joins the last step's open handler.
                                    if ( countPause == 1 )
                                    {
                                        func.GetAction( MultyTasks.MultiTaskSteps.Last().OpenStepElHandler );
                                        {
                                            // If any later function must be stopped, no extra step
                                            // is added now; countFunc is advanced here because
                                            // continue skips the increment at the loop end.
                                            if ( countFunc + 1 < functions.Count )
                                                if ( functions.Skip( countFunc + 1 ).Any( x => x is IActionMustStop ) )
                                                {
                                                    countFunc++;
                                                    continue;
                                                }
                                        }
                                        // Otherwise a trailing step is added that restarts the
                                        // timer for 1 second and whose timeout jumps to its own
                                        // name. Both names are computed before the Add, so they
                                        // match.
                                        var OpenStepNew4 = new SwiftElHandler();
                                        OpenStepNew4.SwiftFuns.Add( new SwiftElFuncSetMultiTaskRestartTimer() { TaskName = MultyTasks.Name, SecondsTimeout = 1 } );
                                        MultyTasks.MultiTaskSteps.Add( new SwiftMultiTaskStep()
                                        {
                                            Name = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ),
                                            OpenStepElHandler = OpenStepNew4,
                                            TaskTimeOutElHandler = new SwiftElHandler() { SwiftFuns = { new SwiftElFuncSetMultiTaskGotoState() { TaskName = MultyTasks.Name, MultiTaskStep = "Step" + ( MultyTasks.MultiTaskSteps.Count + 1 ) } } }
                                        } );
                                    }
                                    else
                                        func.GetAction( OpenStep );
                                }
                                                                                      
                            }

                            // Keeps countFunc equal to the current function's index, which the
                            // look-ahead into functions relies on.
                            countFunc++;
                        }
                        
                    }
                    else
                    {
                        // A task that already holds 9 or more steps is rejected before anything is
                        // added.
                        return ErrorStatus.MultyTaskLimit ;
                    }
                }
            }
            catch ( Exception er )
            {
                // The exception message is logged with this method's location, and the method then
                // returns None.
                LoggerService.Error(er.Message + " - нет сборки", "DecoratorEvents.AddActions.CreateMuklyTask" );
            }
            return ErrorStatus.None;
        }

        /// <summary>
        /// Chooses how the actions are wired from the state of config and from whether a collection
        /// name is given.
        /// </summary>
        public virtual ErrorStatus AddActions( SwiftElConfiguration config, ObservableCollection<DecoratorActions> functions, string BaseNameCollectionEvent )
        {
            var countPause = 0;
            
            // Async-handler mode applies only when async handlers already exist and
            // BaseNameCollectionEvent is null or empty.
            if ( config.SwiftAsyncTaskHandlers.Any() && string.IsNullOrEmpty( BaseNameCollectionEvent ) )
            {
                var buildLog = new List<string>();
                SwiftElHandler asyncTaskbase = (SwiftElHandler)config.SwiftAsyncTaskHandlers.Last();

                // Timer ids continue from the number of existing async handlers; e.g. with 2
                // handlers, the first pause gets Id 2 and the handler after it waits on timer 2.
                countPause = config.SwiftAsyncTaskHandlers.Count();

                foreach ( var func in functions )
                {
                    if ( func is DecoratorPauseAction )
                    {
                        ( (DecoratorPauseAction) func ).Id = countPause;
                        // After each pause or tone, asyncTaskbase becomes the handler returned by
                        // AddNewTask, so later actions run after that timer.
                        asyncTaskbase = AddNewTask(asyncTaskbase, func, config, ref countPause);
                        buildLog.Add("DecoratorPauseAction - Собран корректно");
                    }
                    else if ( func is DecoratorToneAction )
                    {
                        var toneAction = (DecoratorToneAction)func;
                        var actionAsynctask = new SwiftElFuncSetAsyncTask();
                        // The tone starts async task countPause with its own duration from the
                        // current handler; AddNewTask then puts the tone action there and its stop
                        // into the handler triggered by that same id.
                        actionAsynctask.TaskId = (byte)countPause;
                        actionAsynctask.SecondsTimeout = toneAction.TimeDecoratorToneAction;
                        toneAction.MultyTask = false;
                        asyncTaskbase.SwiftFuns.Add( actionAsynctask );
                        asyncTaskbase = AddNewTask(asyncTaskbase, func, config, ref countPause);
                        
                        // When the pool holds a handler named OnTaskStop3, the first one also gets
                        // the tone's stop part.
                        if (config.SwiftHandlersPool.Any( x => x.Name == "OnTaskStop3" ) )
                        {
                            var asyncTaskbase5 = (SwiftElHandler)config.SwiftHandlersPool.Where( x => x.Name == "OnTaskStop3" ).First();
                            func.GetActionStop( asyncTaskbase5 );
                        }
                        
                    }
                    else
                    {
                        // Other actions go to the second-to-last async handler, counted on the
                        // live list that AddNewTask extends, only if it holds a
                        // SwiftElFuncSetAsyncTask; otherwise the action is not added. With a
                        // single handler, they go to asyncTaskbase.
                        if ( config.SwiftAsyncTaskHandlers.Count() >= 2 )
                        {
                            SwiftElHandler asyncTaskbase1 = (SwiftElHandler)config.SwiftAsyncTaskHandlers[ config.SwiftAsyncTaskHandlers.Count() - 2 ];
                            if (asyncTaskbase1 != null )
                            {
                                if ( asyncTaskbase1.SwiftFuns.Any( x => x is SwiftElFuncSetAsyncTask ) )
                                    func.GetAction( asyncTaskbase1 );
                            }
                        }
                        else
                        {
                            func.GetAction( asyncTaskbase );
                        }
                    }
                }
                
            }
            else
            {
                // With no collection name, an existing multi-task is extended; with a name, the
                // named collection gets a new multi-task. With neither, the empty name matches no
                // property and None is returned.
                if (config.SwiftMultiTasks.Any() && string.IsNullOrEmpty(BaseNameCollectionEvent))
                {
                    return CreateMuklyTask(config, ref countPause, functions);
                }
                else
                {
                    return AddActionsForEventWithoutTimer( "", config, BaseNameCollectionEvent, functions, ref countPause );
                }
            }

            return ErrorStatus.None;
        }

        /// <summary>
        /// Adds every condition to the last handler of the collection property named nameProperty,
        /// found by reflection; an unknown name, a property of another type or an empty collection
        /// leaves config unchanged.
        /// </summary>
        public virtual void AddConditiones( SwiftElConfiguration typeConf, ObservableCollection<DecoratorConditions> conditiones, string nameProperty )
        {
            PropertyInfo pInf = ( from pr in typeConf.GetType().GetProperties() where pr.Name == nameProperty select pr ).FirstOrDefault();
            if ( pInf != null )
            {
                var asyncCollection = pInf.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;
                if ( asyncCollection != null && asyncCollection.Any() )
                {
                    var lastFuncAsync = (SwiftElHandler)asyncCollection.LastOrDefault();
                    foreach ( var cond in conditiones )
                    {
                        cond.GetAction( lastFuncAsync );
                    }
                }
            }
        }

        /// <summary>
        /// The base implementation only checks its arguments in order (config, actions, conditions)
        /// and returns the error for the first null one; derived events can override it.
        /// </summary>
        public virtual ErrorStatus Create( SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions, ObservableCollection<DecoratorConditions> conditions )
        {
            if ( _config == null )
                return ErrorStatus.ElConfigIsNull;
            if ( actions == null )
                return ErrorStatus.ActionsIsNull;
            if ( conditions == null )
                return ErrorStatus.ConditionsIsNull;

            return ErrorStatus.None;
        }
    }
}
