/*
 * Builds region enter and exit event logic into a Swift configuration. Create runs the base setup,
 * stamps a new configuration GUID and creates a named multi-task with start and stop handlers. It
 * then copies the chosen regions into an entry condition and an exit condition, attaches those two
 * to the last two region handlers, and hangs the user's conditions and actions on them. The
 * Condition property decides which of the in-region and out-of-region conditions starts the event
 * and which stops it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using GALVETIX.Swift.EL.Conditions;
using GALVETIX.Swift.EL.Conditions.LogicalConditions;
using GALVETIX.Swift.EL.Conditions.RegionConditions;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Enums.GlobalVariable;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Actions;
using GALVETIX.Swift.EL.Objects.Decorator.Enums;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
	[XmlType(TypeName = "DecoratorRegionInputEvent")]
	public class DecoratorRegionInputEvent : DecoratorEvents, IModels
	{
		private ObservableCollection<string> _regions = new ObservableCollection<string>();
		private SwiftElFuncSetAsyncTask setAsyncTask;
		private SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut;
		private SwiftElConditionRegions conditEl;
		private string _name = string.Empty;
		private SwiftElConditionAsyncTasksStopped _asyncTasksStopped;
		private SwiftElConditionRegions conditRegionStop;
		
		[XmlAttribute("Condition")]
		private EnumRegionCondition cond;
		
		public SwiftElConfiguration config { get; set; }
		
		[XmlElement]
		public ObservableCollection<string> Regions
		{
			get => _regions;
			set
			{
				// Ignoring null keeps Regions non-null, which AddRegions relies on when it calls
				// Any().
				if (value == null) return;
				_regions = value;
			}
		}

		[XmlAttribute("Name")]
		public string Name
		{
			get => _name;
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
		/// Stored in the shared async-task function rather than in a field, so it starts at that
		/// function's 20-second timeout; Create passes this value to the multi-task helper.
		/// </summary>
		[XmlAttribute("Pause")]
		public int Pause
		{
			get => setAsyncTask.SecondsTimeout;
			set
			{
				if (value != setAsyncTask.SecondsTimeout)
				{
					setAsyncTask.SecondsTimeout = value;
					OnPropertyChanged("Pause");
				}
			}
		}


		public EnumRegionCondition Condition
		{
			get => cond;
			set
			{
				if (value != cond)
				{
					cond = value;

					// Input starts on entering the regions and stops on leaving; Output swaps
					// them. Any other value keeps the current pair. Each change builds fresh
					// condition objects, so regions copied into the previous pair are not carried
					// over.
					if (cond == EnumRegionCondition.Input)
					{
						conditEl = new SwiftElConditionInRegions();
						conditRegionStop = new SwiftElConditionOutRegions();
					}
					else if (cond == EnumRegionCondition.Output)
					{
						conditEl = new SwiftElConditionOutRegions();

						conditRegionStop = new SwiftElConditionInRegions();
					}

					OnPropertyChanged("Condition");
				}
			}
		}
		
		/// <summary>
		/// Starts with the in-region condition as trigger and the out-of-region one as stop, the
		/// same pair the Input branch of Condition builds.
		/// </summary>
		public DecoratorRegionInputEvent()
		{
			_asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

			setAsyncTask = new SwiftElFuncSetAsyncTask
				{ TaskId = 0, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start, SecondsTimeout = 20 };

			conditEl = new SwiftElConditionInRegions();
			conditRegionStop = new SwiftElConditionOutRegions();
		}

		private void CreateMultyTask()
		{
			var funFirstStep = new SwiftElFuncSetMultiTaskGotoState();

			var conditStop = new SwiftElConditionMultiTaskStopped();

			var conditStart = new SwiftElConditionMultiTaskStarted();

			// The name comes from the current multi-task count, so with 3 existing tasks it is
			// UserMultiTask3; config must be set before this runs.
			var taskName = "UserMultiTask" + config.SwiftMultiTasks.Count.ToString();
			
			funFirstStep.TaskName = taskName;
			funFirstStep.MultiTaskStep = "Step1";

			conditStop.Tasks.Add(taskName);
			conditStart.Tasks.Add(taskName);

			var startHandler = new SwiftElHandler
			{
				Name = taskName,
				SwiftConditions = { conditStop },
				SwiftFuns = { funFirstStep }
			};


			var handlerStop = new SwiftElHandler
			{
				Name = taskName,
				SwiftConditions = { conditStart },
				SwiftFuns = { new SwiftElFuncSetMultiTaskStop { TaskName = taskName } }
			};

			config.SwiftRegionHandlers.Add(startHandler);
			config.SwiftRegionHandlers.Add(handlerStop);

			Helpers.CreateMultyTask.CreateStartMultyTask(taskName, Pause, config);
		}
		
		/// <summary>
		/// Each call creates a stop function for the given timer and a handler that restarts the
		/// shared start function once async tasks stop. The (byte) casts keep only the low 8 bits,
		/// so 300 becomes 44. The pool handler OnTaskStop3 is added once per configuration, and
		/// only the first caller's stop handler also runs it.
		/// </summary>
		private void CreateAsynsTask(int timerCount)
		{
			setAsyncTask.TaskId = (byte)timerCount;
			setAsyncTask.AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start;

			var funcStopAsyncTask = new SwiftElFuncSetAsyncTask
				{ TaskId = (byte)timerCount, SecondsTimeout = 1, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Stop };

			_asyncTasksTimeOut = new SwiftElConditionAsyncTasksTimeOut();

			if (_asyncTasksTimeOut.Timers.Count == 0) _asyncTasksTimeOut.Timers.Add((byte)timerCount);

			config.SwiftAsyncTaskHandlers.Add(new SwiftElHandler { SwiftConditions = { _asyncTasksTimeOut } });

			if (!config.SwiftHandlersPool.Any(x => x.Name == "OnTaskStop3"))
			{
				var handler = new SwiftElHandler { Name = "OnTaskStop3" };
				config.SwiftHandlersPool.Add(handler);

				var swiftAction = new SwiftElFuncExecuteHandlerFromPool
				{
					ContinueIf = SwiftElFuncExecuteHandlerFromPool.PrerequisiteToContinue.Any,
					HandlerName = "OnTaskStop3"
				};

				config.SwiftRegionHandlers.Add(new SwiftElHandler { SwiftFuns = { funcStopAsyncTask, swiftAction } });
			}
			else
			{
				config.SwiftRegionHandlers.Add(new SwiftElHandler { SwiftFuns = { funcStopAsyncTask } });
			}

			config.SwiftRegionHandlers.Add(new SwiftElHandler { SwiftConditions = { _asyncTasksStopped }, SwiftFuns = { setAsyncTask } });
		}
		
		public override ErrorStatus Create(SwiftElConfiguration _config, ObservableCollection<DecoratorActions> actions,
			ObservableCollection<DecoratorConditions> conditions)
		{
			var result = base.Create(_config, actions, conditions);

			if (result == ErrorStatus.None)
			{
				base.Create(_config, actions, conditions);

				config = _config;

				config.ConfigurationGuid = Guid.NewGuid();
				
				CreateMultyTask();

				AddRegions();

				// Counts after CreateMultyTask and the helper have added their handlers; with 5
				// handlers, entries 3 and 4 get the entry and exit conditions. With fewer than
				// two, conditions and actions are skipped and None is returned.
				var index = config.SwiftRegionHandlers.Count();

				if ((index - 2) >= 0)
				{
					((SwiftElHandler)config.SwiftRegionHandlers[index - 2]).SwiftConditions.Add(conditEl);
					((SwiftElHandler)config.SwiftRegionHandlers[index - 1]).SwiftConditions.Add(conditRegionStop);

					// With more than one pause action the base attachment is used; otherwise user
					// conditions go to the last async-task handler through the override below.
					if (actions.Where(x => x is DecoratorPauseAction).Count() > 1)
					{
						base.AddConditiones(config, conditions, "SwiftRegionHandlers");
					}
					else
					{
						AddConditiones(config, conditions, "SwiftRegionHandlers");
					}

					return base.AddActions(config, actions, null);
				}

				return ErrorStatus.None;
			}

			return result;
		}

		/// <summary>
		/// Ignores typeConf and nameProperty and reads the config property, so Create must have set
		/// it first; does nothing when there are no async-task handlers.
		/// </summary>
		public override void AddConditiones(SwiftElConfiguration typeConf,
			ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
		{
			if (config.SwiftAsyncTaskHandlers.Any())
			{
				var handler = (SwiftElHandler)config.SwiftAsyncTaskHandlers.Last();

				foreach (var condition in conditiones)
				{
					condition.GetAction(handler);
				}
			}
		}

		/// <summary>
		/// When Regions is empty both conditions keep whatever regions they already had; otherwise
		/// both are cleared and given the same list.
		/// </summary>
		private void AddRegions()
		{
			if (Regions.Any())
			{
				conditEl.Regions.Clear();
				conditRegionStop.Regions.Clear();

				foreach (var i in Regions)
				{
					conditEl.Regions.Add(i);
					conditRegionStop.Regions.Add(i);
				}
			}
		}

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
