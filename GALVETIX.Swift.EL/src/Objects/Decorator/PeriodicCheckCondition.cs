/*
 * Builds a periodic check event into a Swift configuration. Create runs the base setup, stamps a
 * new configuration GUID and, only when conditions are present, looks up which handler collection
 * suits the first condition's type. That collection name drives the multi-task creation, which
 * adds a start handler there and calls the shared helper with Pause. It also drives where user
 * conditions go: they attach to that collection's last handler, after which the actions are added.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GALVETIX.Swift.EL.Conditions.TaskTimersConditions;
using GALVETIX.Swift.EL.Functions;
using GALVETIX.Swift.EL.Functions.SetMultiTaskFunctions;
using GALVETIX.Swift.EL.Objects.CustomDataStructures;
using GALVETIX.Swift.EL.Objects.Decorator.Helpers;
using GALVETIX.Swift.EL.Objects.ElContainers;
using GALVETIX.Swift.EL.Objects.Validation;
using System.Xml.Serialization;

namespace GALVETIX.Swift.EL.Objects.Decorator
{
	[XmlType(TypeName = "PeriodicCheckCondition")]
	public class PeriodicCheckCondition : DecoratorEvents, IModels
	{
		private ObservableCollection<string> _regions = new ObservableCollection<string>();
		private SwiftElFuncSetAsyncTask setAsyncTask;
		private SwiftElConditionAsyncTasksTimeOut _asyncTasksTimeOut;
		private string _name = string.Empty;
		private SwiftElConditionAsyncTasksStopped _asyncTasksStopped;
	
		public SwiftElConfiguration config { get; set; }
		
		[XmlElement]
		public ObservableCollection<string> Regions
		{
			get => _regions;
			set
			{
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
		/// Pause lives in the shared async-task function's SecondsTimeout, which starts at 20, and
		/// Create passes it to the multi-task helper.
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
		
		public PeriodicCheckCondition()
		{
			_asyncTasksStopped = new SwiftElConditionAsyncTasksStopped();

			setAsyncTask = new SwiftElFuncSetAsyncTask
				{ TaskId = 0, AsyncTaskAction = SwiftElFuncSetAsyncTask.SwiftAsyncTaskAction.Start, SecondsTimeout = 20 };
		}

		/// <summary>
		/// prop names a configuration property. The start handler is added to it only when config
		/// is set and the property exists and holds a handler collection; otherwise it is dropped
		/// silently. The task name uses the current multi-task count, so 2 existing tasks give
		/// UserMultiTask2.
		/// </summary>
		private void CreateMultyTask(string prop)
		{
			var funFirstStep = new SwiftElFuncSetMultiTaskGotoState();

			var conditStop = new SwiftElConditionMultiTaskStopped();

			var conditStart = new SwiftElConditionMultiTaskStarted();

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

			if (config != null)
			{
				var propertyInfo = config.GetType().GetProperties()
					.Where(x => x.Name == prop).LastOrDefault();

				if (propertyInfo != null)
				{
					var collect =
						propertyInfo.GetValue(config, null) as SwiftElObservableCollection<SwiftElHandler>;

					if (collect != null)
					{
						collect.Add(startHandler);
					}
				}
			}

			Helpers.CreateMultyTask.CreateStartMultyTask(taskName, Pause, config);
		}
		
		/// <summary>
		/// Gives the shared start function and a new stop function the same timer id, truncated to
		/// a byte, and registers a timeout handler for it. It then adds region handlers that stop
		/// the timer and that restart it once async tasks stop. The OnTaskStop3 pool handler is
		/// created only if the pool lacks one.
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
				
				// With no conditions, only the base setup and the new GUID are applied and None is
				// returned. The dictionary indexer throws KeyNotFoundException when the first
				// condition's type has no entry.
				if (conditions.Any())
				{
					var handler = DictionaryHandlerByCondition.Handlers[conditions.First().GetType()];
					
					CreateMultyTask(handler);

					// Runs after CreateMultyTask, so conditions go to whatever handler is last in
					// the collection at that point.
					AddConditiones(config,conditions, handler);

					return base.AddActions(config, actions, null);
				}

				return ErrorStatus.None;
			}

			return result;
		}

		/// <summary>
		/// Unlike the speed event, this takes the last handler rather than the second to last;
		/// nothing is attached when the property is missing, is not a handler collection or is
		/// empty.
		/// </summary>
		public override void AddConditiones(SwiftElConfiguration typeConf,
			ObservableCollection<DecoratorConditions> conditiones, string nameProperty)
		{
			var propertyInfo = typeConf.GetType().GetProperties().Where(x => x.Name == nameProperty).FirstOrDefault();
			
			if (propertyInfo != null)
			{
				var collect = propertyInfo.GetValue(typeConf, null) as SwiftElObservableCollection<SwiftElHandler>;

				if (collect != null && collect.Any())
				{
					var handler = (SwiftElHandler)collect.LastOrDefault();
					
					foreach (var condition in conditiones)
					{
						condition.GetAction(handler);
					}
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
