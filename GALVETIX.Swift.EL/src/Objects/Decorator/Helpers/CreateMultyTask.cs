/*
 * Adds multi-task wiring to a SwiftElConfiguration. CreateFunctionMultyTask registers two region
 * handlers under the same name: one fires while that task is stopped and sends it to "Step1", the
 * other fires while it is started and stops it. CreateStartMultyTask finds the multi-task with the
 * given name, or adds one. It then appends a step whose opening restarts the task timer for the
 * pause in seconds and whose timeout moves the task to its next step.
 */
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.Decorator.Condition;
using GALVETIX.Swift.EL.Objects.ElContainers;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GALVETIX.Swift.EL.Objects.Decorator.Helpers
{
    public static class CreateMultyTask
    {
        public static void CreateFunctionMultyTask(int multyTaskCount, SwiftElConfiguration config)
        {
            var _fun = new SwiftElFuncSetMultiTaskGotoState();
            var _condStop = new SwiftElConditionMultiTaskStopped();
            var _condStart= new SwiftElConditionMultiTaskStarted();

            // For example, a count of 3 gives "UserMultiTask3", and that name is shared by the
            // function, both conditions and both handlers.
            string namefunc = "UserMultiTask" + multyTaskCount;
            _fun.TaskName = namefunc;
            _fun.MultiTaskStep = "Step1";
            _condStop.Tasks.Add(namefunc);
            _condStart.Tasks.Add(namefunc);

            SwiftElHandler handlerStart = new SwiftElHandler { Name = namefunc, SwiftConditions = { _condStop }, SwiftFuns = { _fun } };
            SwiftElHandler handlerStop = new SwiftElHandler { Name = namefunc, SwiftConditions = { _condStart }, SwiftFuns = { new SwiftElFuncSetMultiTaskStop { TaskName = namefunc } } };
            config.SwiftRegionHandlers.Add(handlerStart);
            config.SwiftRegionHandlers.Add(handlerStop);

        }

        public static void CreateStartMultyTask(string NameModul, int pause, SwiftElConfiguration config)
        {

            SwiftElMultiTask _mult=null;
            if (config.SwiftMultiTasks.Any(x => x.Name == NameModul))
            {
                _mult = (SwiftElMultiTask)config.SwiftMultiTasks.Where(x => x.Name == NameModul).FirstOrDefault();
            }
            else
            {
                _mult = new SwiftElMultiTask { Name=NameModul};
                config.SwiftMultiTasks.Add(_mult);
            }

            SwiftElFuncSetMultiTaskNextStep _timeout = new SwiftElFuncSetMultiTaskNextStep();
            SwiftElFuncSetMultiTaskRestartTimer _fff = new SwiftElFuncSetMultiTaskRestartTimer();
            _fff.TaskName = NameModul;
            _fff.SecondsTimeout = pause; 
            _timeout.TaskName = NameModul;

            // The step number comes from the last entry in SwiftMultiTasks, which is _mult when it
            // was just added. A new task gets "Step1", and a last task already holding two steps
            // gets "Step3".
            int allRessmtTask = config.SwiftMultiTasks.Any() ? ((SwiftElMultiTask)config.SwiftMultiTasks.Last()).MultiTaskSteps.Count : 0;

            _mult.MultiTaskSteps.Add(new SwiftMultiTaskStep { Name = "Step"+(allRessmtTask+1) ,
                OpenStepElHandler = new SwiftElHandler { SwiftFuns= { _fff}},
                TaskTimeOutElHandler=new SwiftElHandler { SwiftFuns = { _timeout } } });

        }
        
    }
}
